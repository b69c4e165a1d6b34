/*
 * Holds message structs named as responses, each a JceStruct that maps its properties to numbered
 * Jce tags. Every class follows one pattern: WriteTo writes each field under its tag, ReadFrom
 * reads the same tags back, and Display prints each field by name through a JceDisplayer. In
 * ReadFrom the leading tags are usually marked required and later ones optional. Tags, not
 * declaration order, fix the wire layout, so WriteTo and ReadFrom in a class must keep the same
 * tag for each field. Several messages nest other Jce structs, or lists of them, that are read
 * through the same stream.
 */
namespace MiniGameClientProto {
  using System.Text;
  using System.Collections.Generic;
  using Wup.Jce;


  /// <summary>
  /// Carries a result code, a game id, a total count and a list of TTableInfo. All four tags are
  /// required on read. nTotalNum is a separate field: nothing here sets it from vecTableList.Count
  /// or checks it against the list.
  /// </summary>
  public sealed class TMsgResponseListTable : JceStruct
  {
    /// <summary>
    /// The constructor does nothing, so a new instance holds only the field initializers: 0 for the
    /// shorts and null for the auto-property list until ReadFrom or a caller assigns it.
    /// </summary>
    public TMsgResponseListTable()
    {
    }

    /// <summary>
    /// Declared first but sent last, at tag 3; position in the class has no effect on the wire.
    /// </summary>
    public List<TTableInfo> vecTableList { get; set; }

    /// <summary>
    /// Each short property is a plain get/set over its backing field with no checks, so any value
    /// from -32768 to 32767 is stored and written as given.
    /// </summary>
    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private short _nGameID;
      public short nGameID
      {
          get { return _nGameID; }
          set { _nGameID = value; }
      }

    private short _nTotalNum;
      public short nTotalNum
      {
          get { return _nTotalNum; }
          set { _nTotalNum = value; }
      }

    /// <summary>
    /// Writes tags 0 to 3 in ascending order. A field's tag here must match the tag ReadFrom uses
    /// for it, or a round trip puts values into the wrong properties.
    /// </summary>
    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.nGameID, 1);
      _os.Write(this.nTotalNum, 2);
      _os.Write(this.vecTableList, 3);
    }
    /// <summary>
    /// Passing true as the third argument marks each tag required, so a stream lacking any of tags
    /// 0 to 3 makes the Jce reader raise an error instead of keeping a default. The current field
    /// value is passed in as the first argument and gives the reader the type to decode.
    /// </summary>
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.nGameID = _is.Read(this.nGameID, 1, true);
      this.nTotalNum = _is.Read(this.nTotalNum, 2, true);
      // The list read comes back through the stream's generic path and is cast to the concrete
      // list type before it is assigned.
      this.vecTableList = (List<TTableInfo>) _is.Read(this.vecTableList, 3, true);
    }
    /// <summary>
    /// Appends each field, labelled with its name, to the builder at indent _level. Lists go
    /// through the generic Display&lt;T&gt; overload, which renders their elements.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.nGameID, "nGameID");
      _ds.Display(this.nTotalNum, "nTotalNum");
      _ds.Display<TTableInfo>(this.vecTableList, "vecTableList");
    }
  }

  /// <summary>
  /// Carries a small blind amount, the current blind tag, a list of TMsgTableInfo and a list of
  /// blind tags. Tags 0 to 2 are required on read; only vecBlindTag at tag 3 is optional.
  /// </summary>
  public sealed class TMsgResponseListTableHigh : JceStruct
  {
    public TMsgResponseListTableHigh()
    {
    }

    /// <summary>
    /// Declared first but written at tag 2, after lSmallBlind and sCurrBlindTag.
    /// </summary>
    public List<TMsgTableInfo> vecTableInfo { get; set; }

    private long _lSmallBlind;
      public long lSmallBlind
      {
          get { return _lSmallBlind; }
          set { _lSmallBlind = value; }
      }

    public List<string> vecBlindTag { get; set; }

    /// <summary>
    /// Starts as an empty string, so a freshly built instance writes "" at tag 1 rather than a null
    /// string.
    /// </summary>
    private string _sCurrBlindTag = "";
      public string sCurrBlindTag
      {
          get { return _sCurrBlindTag; }
          set { _sCurrBlindTag = value; }
      }

    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.lSmallBlind, 0);
      _os.Write(this.sCurrBlindTag, 1);
      _os.Write(this.vecTableInfo, 2);
      _os.Write(this.vecBlindTag, 3);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.lSmallBlind = _is.Read(this.lSmallBlind, 0, true);
      this.sCurrBlindTag = _is.Read(this.sCurrBlindTag, 1, true);
      this.vecTableInfo = (List<TMsgTableInfo>) _is.Read(this.vecTableInfo, 2, true);
      // Optional read: when tag 3 is absent, the passed-in value is kept, so vecBlindTag stays
      // null on a new instance and stays unchanged on a reused one.
      this.vecBlindTag = (List<string>) _is.Read(this.vecBlindTag, 3, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.lSmallBlind, "lSmallBlind");
      _ds.Display(this.sCurrBlindTag, "sCurrBlindTag");
      _ds.Display<TMsgTableInfo>(this.vecTableInfo, "vecTableInfo");
      _ds.Display<string>(this.vecBlindTag, "vecBlindTag");
    }
  }

  /// <summary>
  /// Follows the table-list layout for tags 0 to 3, all required. It then adds optional tags 4 to
  /// 8: an encrypt-key byte list, zone load info, a timestamp, a list of game times and a fund
  /// rate. A stream that stops after tag 3 still decodes.
  /// </summary>
  public sealed class TMsgResponseListZone : JceStruct
  {
    public TMsgResponseListZone()
    {
    }

    public List<TZoneInfo> vecZoneList { get; set; }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private short _nGameID;
      public short nGameID
      {
          get { return _nGameID; }
          set { _nGameID = value; }
      }

    private short _nTotalNum;
      public short nTotalNum
      {
          get { return _nTotalNum; }
          set { _nTotalNum = value; }
      }

    /// <summary>
    /// Sent as a Jce list of bytes at tag 4; the code passes the list through and does not
    /// interpret its contents.
    /// </summary>
    public List<byte> vecEncryptKey { get; set; }

    public List<TZoneLoadInfo> vecZoneLoadList { get; set; }

    private int _iTimeStamp;
      public int iTimeStamp
      {
          get { return _iTimeStamp; }
          set { _iTimeStamp = value; }
      }

    public List<int> vecGameTime { get; set; }

    private int _iFundRate;
      public int iFundRate
      {
          get { return _iFundRate; }
          set { _iFundRate = value; }
      }

    /// <summary>
    /// Writes all nine fields in tag order 0 to 8, including the optional ones, so a decoder that
    /// needs the later tags gets them.
    /// </summary>
    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.nGameID, 1);
      _os.Write(this.nTotalNum, 2);
      _os.Write(this.vecZoneList, 3);
      _os.Write(this.vecEncryptKey, 4);
      _os.Write(this.vecZoneLoadList, 5);
      _os.Write(this.iTimeStamp, 6);
      _os.Write(this.vecGameTime, 7);
      _os.Write(this.iFundRate, 8);
    }
    /// <summary>
    /// Tags 0 to 3 are required, tags 4 to 8 optional. For example, decoding a stream that holds
    /// tags 0 to 3 plus tag 6 into a new instance sets iTimeStamp, leaves iFundRate at 0, and
    /// leaves vecEncryptKey, vecZoneLoadList and vecGameTime null.
    /// </summary>
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.nGameID = _is.Read(this.nGameID, 1, true);
      this.nTotalNum = _is.Read(this.nTotalNum, 2, true);
      this.vecZoneList = (List<TZoneInfo>) _is.Read(this.vecZoneList, 3, true);
      this.vecEncryptKey = (List<byte>) _is.Read(this.vecEncryptKey, 4, false);
      this.vecZoneLoadList = (List<TZoneLoadInfo>) _is.Read(this.vecZoneLoadList, 5, false);
      this.iTimeStamp = _is.Read(this.iTimeStamp, 6, false);
      this.vecGameTime = (List<int>) _is.Read(this.vecGameTime, 7, false);
      this.iFundRate = _is.Read(this.iFundRate, 8, false);
    }
    /// <summary>
    /// Prints the fields in tag order. The byte list and the int list use the generic overload,
    /// like the struct lists.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.nGameID, "nGameID");
      _ds.Display(this.nTotalNum, "nTotalNum");
      _ds.Display<TZoneInfo>(this.vecZoneList, "vecZoneList");
      _ds.Display<byte>(this.vecEncryptKey, "vecEncryptKey");
      _ds.Display<TZoneLoadInfo>(this.vecZoneLoadList, "vecZoneLoadList");
      _ds.Display(this.iTimeStamp, "iTimeStamp");
      _ds.Display<int>(this.vecGameTime, "vecGameTime");
      _ds.Display(this.iFundRate, "iFundRate");
    }
  }

  /// <summary>
  /// Only nResultID at tag 0 and strLoginKey at tag 1 are required; tags 2 to 10 are optional.
  /// nResultID is declared after the three byte lists, but it still goes first on the wire because
  /// its tag is 0.
  /// </summary>
  public sealed class TMsgResponseLogin : JceStruct
  {
    public TMsgResponseLogin()
    {
    }

    /// <summary>
    /// Defaults to an empty string, so the required tag 1 is written as "" rather than null when no
    /// key was set.
    /// </summary>
    private string _strLoginKey = "";
      public string strLoginKey
      {
          get { return _strLoginKey; }
          set { _strLoginKey = value; }
      }

    /// <summary>
    /// The three byte lists (tags 2, 4 and 9) are carried as raw Jce byte lists; this class does
    /// not read their contents.
    /// </summary>
    public List<byte> vecEncryptKey { get; set; }

    public List<byte> vecSign { get; set; }

    public List<byte> vecQGameSkey { get; set; }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private short _nSvcType;
      public short nSvcType
      {
          get { return _nSvcType; }
          set { _nSvcType = value; }
      }

    private string _sAuthDataEx = "";
      public string sAuthDataEx
      {
          get { return _sAuthDataEx; }
          set { _sAuthDataEx = value; }
      }

    private int _iIdentity;
      public int iIdentity
      {
          get { return _iIdentity; }
          set { _iIdentity = value; }
      }

    private string _sExtendData = "";
      public string sExtendData
      {
          get { return _sExtendData; }
          set { _sExtendData = value; }
      }

    /// <summary>
    /// A 64-bit value at tag 8, read as optional; it stays 0 on a new instance when the tag is
    /// absent.
    /// </summary>
    private long _lUin;
      public long lUin
      {
          get { return _lUin; }
          set { _lUin = value; }
      }

    /// <summary>
    /// A flag at tag 10, the highest tag in this message; it is optional on read and false by
    /// default.
    /// </summary>
    private bool _bIOSVerify;
      public bool bIOSVerify
      {
          get { return _bIOSVerify; }
          set { _bIOSVerify = value; }
      }

    /// <summary>
    /// Writes all eleven fields, tags 0 to 10, in ascending order.
    /// </summary>
    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.strLoginKey, 1);
      _os.Write(this.vecEncryptKey, 2);
      _os.Write(this.nSvcType, 3);
      _os.Write(this.vecSign, 4);
      _os.Write(this.sAuthDataEx, 5);
      _os.Write(this.iIdentity, 6);
      _os.Write(this.sExtendData, 7);
      _os.Write(this.lUin, 8);
      _os.Write(this.vecQGameSkey, 9);
      _os.Write(this.bIOSVerify, 10);
    }
    /// <summary>
    /// Each optional read keeps the value passed in when its tag is missing. Reusing an instance
    /// can therefore leave values from an earlier message in fields the new stream omits.
    /// </summary>
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.strLoginKey = _is.Read(this.strLoginKey, 1, true);
      this.vecEncryptKey = (List<byte>) _is.Read(this.vecEncryptKey, 2, false);
      this.nSvcType = _is.Read(this.nSvcType, 3, false);
      this.vecSign = (List<byte>) _is.Read(this.vecSign, 4, false);
      this.sAuthDataEx = _is.Read(this.sAuthDataEx, 5, false);
      this.iIdentity = _is.Read(this.iIdentity, 6, false);
      this.sExtendData = _is.Read(this.sExtendData, 7, false);
      this.lUin = _is.Read(this.lUin, 8, false);
      this.vecQGameSkey = (List<byte>) _is.Read(this.vecQGameSkey, 9, false);
      this.bIOSVerify = _is.Read(this.bIOSVerify, 10, false);
    }
    /// <summary>
    /// Prints the fields in tag order, with the byte lists rendered through Display&lt;byte&gt;.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.strLoginKey, "strLoginKey");
      _ds.Display<byte>(this.vecEncryptKey, "vecEncryptKey");
      _ds.Display(this.nSvcType, "nSvcType");
      _ds.Display<byte>(this.vecSign, "vecSign");
      _ds.Display(this.sAuthDataEx, "sAuthDataEx");
      _ds.Display(this.iIdentity, "iIdentity");
      _ds.Display(this.sExtendData, "sExtendData");
      _ds.Display(this.lUin, "lUin");
      _ds.Display<byte>(this.vecQGameSkey, "vecQGameSkey");
    }
  }

  /// <summary>
  /// Carries a single required result code at tag 0. PlayData, Replay, SendVoiceMsg and TalkOnTable
  /// use the same layout.
  /// </summary>
  public sealed class TMsgResponseLogout : JceStruct
  {
    public TMsgResponseLogout()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
    }
  }

  /// <summary>
  /// Here the result code is not at tag 0. iMTTID (tag 0) and iBuyType (tag 1) come first, then
  /// nResultID at tag 2, and all three are required. iLeftBuyTimes and iAddChips at tags 3 and 4
  /// are optional and stay 0 on a new instance when absent.
  /// </summary>
  public sealed class TMsgResponseMTTRebuyAddOn : JceStruct
  {
    public TMsgResponseMTTRebuyAddOn()
    {
    }

    private int _iMTTID;
      public int iMTTID
      {
          get { return _iMTTID; }
          set { _iMTTID = value; }
      }

    private int _iBuyType;
      public int iBuyType
      {
          get { return _iBuyType; }
          set { _iBuyType = value; }
      }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private int _iLeftBuyTimes;
      public int iLeftBuyTimes
      {
          get { return _iLeftBuyTimes; }
          set { _iLeftBuyTimes = value; }
      }

    private int _iAddChips;
      public int iAddChips
      {
          get { return _iAddChips; }
          set { _iAddChips = value; }
      }

    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.iMTTID, 0);
      _os.Write(this.iBuyType, 1);
      _os.Write(this.nResultID, 2);
      _os.Write(this.iLeftBuyTimes, 3);
      _os.Write(this.iAddChips, 4);
    }
    /// <summary>
    /// The required reads fail as a group: a stream missing any of tags 0 to 2 fails decoding, even
    /// if tags 3 and 4 are present.
    /// </summary>
    public override void ReadFrom(JceInputStream _is)
    {
      this.iMTTID = _is.Read(this.iMTTID, 0, true);
      this.iBuyType = _is.Read(this.iBuyType, 1, true);
      this.nResultID = _is.Read(this.nResultID, 2, true);
      this.iLeftBuyTimes = _is.Read(this.iLeftBuyTimes, 3, false);
      this.iAddChips = _is.Read(this.iAddChips, 4, false);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.iMTTID, "iMTTID");
      _ds.Display(this.iBuyType, "iBuyType");
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.iLeftBuyTimes, "iLeftBuyTimes");
      _ds.Display(this.iAddChips, "iAddChips");
    }
  }

  /// <summary>
  /// Carries a single required result code at tag 0, the same layout as the logout response.
  /// </summary>
  public sealed class TMsgResponsePlayData : JceStruct
  {
    public TMsgResponsePlayData()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
    }
  }

  /// <summary>
  /// Carries a result code, room id, table id and a nested TTableInfo at tag 3; all four are
  /// required on read.
  /// </summary>
  public sealed class TMsgResponseQueryTable : JceStruct
  {
    public TMsgResponseQueryTable()
    {
    }

    public TTableInfo stTableInfo { get; set; }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private short _nRoomID;
      public short nRoomID
      {
          get { return _nRoomID; }
          set { _nRoomID = value; }
      }

    private short _nTableID;
      public short nTableID
      {
          get { return _nTableID; }
          set { _nTableID = value; }
      }

    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.nRoomID, 1);
      _os.Write(this.nTableID, 2);
      // The nested struct is written as a Jce sub-struct under tag 3, so its own fields keep their
      // own tags inside it.
      _os.Write(this.stTableInfo, 3);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.nRoomID = _is.Read(this.nRoomID, 1, true);
      this.nTableID = _is.Read(this.nTableID, 2, true);
      // Decodes tag 3 as a nested struct and casts it to TTableInfo. Because the tag is required,
      // a response without table info fails to decode.
      this.stTableInfo = (TTableInfo) _is.Read(this.stTableInfo, 3, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.nRoomID, "nRoomID");
      _ds.Display(this.nTableID, "nTableID");
      _ds.Display<TTableInfo>(this.stTableInfo, "stTableInfo");
    }
  }

  /// <summary>
  /// Carries a single required result code at tag 0.
  /// </summary>
  public sealed class TMsgResponseReplay : JceStruct
  {
    public TMsgResponseReplay()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
    }
  }

  /// <summary>
  /// Carries a single required result code at tag 0.
  /// </summary>
  public sealed class TMsgResponseSendVoiceMsg : JceStruct
  {
    public TMsgResponseSendVoiceMsg()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
    }
  }

  /// <summary>
  /// The largest message here, with 27 fields on tags 0 to 26. Tags 0 to 5 (result, room, table,
  /// seat, reason string and TTableInfo) are required; tags 6 to 26 are optional. It nests four
  /// structs: TTableInfo, TContestCfgInfo, TUserViewFlagInfo and TMTTSitDownReqInfo.
  /// </summary>
  public sealed class TMsgResponseSitDown : JceStruct
  {
    public TMsgResponseSitDown()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private short _nRoomID;
      public short nRoomID
      {
          get { return _nRoomID; }
          set { _nRoomID = value; }
      }

    private short _nTableID;
      public short nTableID
      {
          get { return _nTableID; }
          set { _nTableID = value; }
      }

    private short _nSeatID;
      public short nSeatID
      {
          get { return _nSeatID; }
          set { _nSeatID = value; }
      }

    /// <summary>
    /// The string properties in this class start as empty strings, so writing an unfilled instance
    /// sends "" at their tags rather than null.
    /// </summary>
    private string _strReason = "";
      public string strReason
      {
          get { return _strReason; }
          set { _strReason = value; }
      }

    public TTableInfo stTableInfo { get; set; }

    private int _iSequence;
      public int iSequence
      {
          get { return _iSequence; }
          set { _iSequence = value; }
      }

    private string _sTableKey = "";
      public string sTableKey
      {
          get { return _sTableKey; }
          set { _sTableKey = value; }
      }

    /// <summary>
    /// The nested struct properties other than stTableInfo are optional and default to null;
    /// callers reading them must allow for a message that omitted them.
    /// </summary>
    public TContestCfgInfo stContestCfg { get; set; }

    private int _iContestState;
      public int iContestState
      {
          get { return _iContestState; }
          set { _iContestState = value; }
      }

    private short _nZoneID;
      public short nZoneID
      {
          get { return _nZoneID; }
          set { _nZoneID = value; }
      }

    public TUserViewFlagInfo stViewFlag { get; set; }

    private short _nMode;
      public short nMode
      {
          get { return _nMode; }
          set { _nMode = value; }
      }

    public TMTTSitDownReqInfo stMTTInfo { get; set; }

    private string _sTablePassword = "";
      public string sTablePassword
      {
          get { return _sTablePassword; }
          set { _sTablePassword = value; }
      }

    /// <summary>
    /// This is the only field in the file that starts as true. Decoding into a new instance from a
    /// stream without tag 15 therefore leaves bIsStart true, while bIsNotDisplayPassword, with no
    /// initializer, stays false when tag 24 is absent.
    /// </summary>
    private bool _bIsStart = true;
      public bool bIsStart
      {
          get { return _bIsStart; }
          set { _bIsStart = value; }
      }

    private string _sGameName = "";
      public string sGameName
      {
          get { return _sGameName; }
          set { _sGameName = value; }
      }

    private int _iGameDurationTime;
      public int iGameDurationTime
      {
          get { return _iGameDurationTime; }
          set { _iGameDurationTime = value; }
      }

    private int _iGroupFund;
      public int iGroupFund
      {
          get { return _iGroupFund; }
          set { _iGroupFund = value; }
      }

    private int _iGameStartTime;
      public int iGameStartTime
      {
          get { return _iGameStartTime; }
          set { _iGameStartTime = value; }
      }

    private string _sBoardId = "";
      public string sBoardId
      {
          get { return _sBoardId; }
          set { _sBoardId = value; }
      }

    /// <summary>
    /// iBigBlind (tag 21) and iSmallBlind (tag 22) are independent ints; nothing here relates one
    /// to the other.
    /// </summary>
    private int _iBigBlind;
      public int iBigBlind
      {
          get { return _iBigBlind; }
          set { _iBigBlind = value; }
      }

    private int _iSmallBlind;
      public int iSmallBlind
      {
          get { return _iSmallBlind; }
          set { _iSmallBlind = value; }
      }

    private int _iBuyinChipsCost;
      public int iBuyinChipsCost
      {
          get { return _iBuyinChipsCost; }
          set { _iBuyinChipsCost = value; }
      }

    private bool _bIsNotDisplayPassword;
      public bool bIsNotDisplayPassword
      {
          get { return _bIsNotDisplayPassword; }
          set { _bIsNotDisplayPassword = value; }
      }

    private int _iGroupId;
      public int iGroupId
      {
          get { return _iGroupId; }
          set { _iGroupId = value; }
      }

    private int _iFundUpperLimit;
      public int iFundUpperLimit
      {
          get { return _iFundUpperLimit; }
          set { _iFundUpperLimit = value; }
      }

    /// <summary>
    /// Writes every field in tag order 0 to 26. Since peers match fields by tag, a new field needs
    /// the next free tag (27), not a renumbering of existing ones.
    /// </summary>
    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.nRoomID, 1);
      _os.Write(this.nTableID, 2);
      _os.Write(this.nSeatID, 3);
      _os.Write(this.strReason, 4);
      _os.Write(this.stTableInfo, 5);
      _os.Write(this.iSequence, 6);
      _os.Write(this.sTableKey, 7);
      _os.Write(this.stContestCfg, 8);
      _os.Write(this.iContestState, 9);
      _os.Write(this.nZoneID, 10);
      _os.Write(this.stViewFlag, 11);
      _os.Write(this.nMode, 12);
      _os.Write(this.stMTTInfo, 13);
      _os.Write(this.sTablePassword, 14);
      _os.Write(this.bIsStart, 15);
      _os.Write(this.sGameName, 16);
      _os.Write(this.iGameDurationTime, 17);
      _os.Write(this.iGroupFund, 18);
      _os.Write(this.iGameStartTime, 19);
      _os.Write(this.sBoardId, 20);
      _os.Write(this.iBigBlind, 21);
      _os.Write(this.iSmallBlind, 22);
      _os.Write(this.iBuyinChipsCost, 23);
      _os.Write(this.bIsNotDisplayPassword, 24);
      _os.Write(this.iGroupId, 25);
      _os.Write(this.iFundUpperLimit, 26);
    }
    /// <summary>
    /// Tags 0 to 5 must be present, or decoding fails. Every later read passes the current value,
    /// so an absent optional tag leaves that property unchanged.
    /// </summary>
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.nRoomID = _is.Read(this.nRoomID, 1, true);
      this.nTableID = _is.Read(this.nTableID, 2, true);
      this.nSeatID = _is.Read(this.nSeatID, 3, true);
      this.strReason = _is.Read(this.strReason, 4, true);
      // The nested TTableInfo at tag 5 is required. The other nested structs, at tags 8, 11 and
      // 13, are read with false and may stay null.
      this.stTableInfo = (TTableInfo) _is.Read(this.stTableInfo, 5, true);
      this.iSequence = _is.Read(this.iSequence, 6, false);
      this.sTableKey = _is.Read(this.sTableKey, 7, false);
      this.stContestCfg = (TContestCfgInfo) _is.Read(this.stContestCfg, 8, false);
      this.iContestState = _is.Read(this.iContestState, 9, false);
      this.nZoneID = _is.Read(this.nZoneID, 10, false);
      this.stViewFlag = (TUserViewFlagInfo) _is.Read(this.stViewFlag, 11, false);
      this.nMode = _is.Read(this.nMode, 12, false);
      this.stMTTInfo = (TMTTSitDownReqInfo) _is.Read(this.stMTTInfo, 13, false);
      this.sTablePassword = _is.Read(this.sTablePassword, 14, false);
      this.bIsStart = _is.Read(this.bIsStart, 15, false);
      this.sGameName = _is.Read(this.sGameName, 16, false);
      this.iGameDurationTime = _is.Read(this.iGameDurationTime, 17, false);
      this.iGroupFund = _is.Read(this.iGroupFund, 18, false);
      this.iGameStartTime = _is.Read(this.iGameStartTime, 19, false);
      this.sBoardId = _is.Read(this.sBoardId, 20, false);
      this.iBigBlind = _is.Read(this.iBigBlind, 21, false);
      this.iSmallBlind = _is.Read(this.iSmallBlind, 22, false);
      this.iBuyinChipsCost = _is.Read(this.iBuyinChipsCost, 23, false);
      this.bIsNotDisplayPassword = _is.Read(this.bIsNotDisplayPassword, 24, false);
      this.iGroupId = _is.Read(this.iGroupId, 25, false);
      this.iFundUpperLimit = _is.Read(this.iFundUpperLimit, 26, false);
    }
    /// <summary>
    /// Prints every field in tag order, using the generic overload for the four nested structs.
    /// </summary>
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.nRoomID, "nRoomID");
      _ds.Display(this.nTableID, "nTableID");
      _ds.Display(this.nSeatID, "nSeatID");
      _ds.Display(this.strReason, "strReason");
      _ds.Display<TTableInfo>(this.stTableInfo, "stTableInfo");
      _ds.Display(this.iSequence, "iSequence");
      _ds.Display(this.sTableKey, "sTableKey");
      _ds.Display<TContestCfgInfo>(this.stContestCfg, "stContestCfg");
      _ds.Display(this.iContestState, "iContestState");
      _ds.Display(this.nZoneID, "nZoneID");
      _ds.Display<TUserViewFlagInfo>(this.stViewFlag, "stViewFlag");
      _ds.Display(this.nMode, "nMode");
      _ds.Display<TMTTSitDownReqInfo>(this.stMTTInfo, "stMTTInfo");
      _ds.Display(this.sTablePassword, "sTablePassword");
      _ds.Display(this.bIsStart, "bIsStart");
      _ds.Display(this.sGameName, "sGameName");
      _ds.Display(this.iGameDurationTime, "iGameDurationTime");
      _ds.Display(this.iGroupFund, "iGroupFund");
      _ds.Display(this.iGameStartTime, "iGameStartTime");
      _ds.Display(this.sBoardId, "sBoardId");
      _ds.Display(this.iBigBlind, "iBigBlind");
      _ds.Display(this.iSmallBlind, "iSmallBlind");
      _ds.Display(this.iBuyinChipsCost, "iBuyinChipsCost");
      _ds.Display(this.bIsNotDisplayPassword, "bIsNotDisplayPassword");
      _ds.Display(this.iGroupId, "iGroupId");
      _ds.Display(this.iFundUpperLimit, "iFundUpperLimit");
    }
  }

  /// <summary>
  /// Carries a result code at tag 0 and a room id at tag 1, both required. TMsgResponseStartGame
  /// has the same layout.
  /// </summary>
  public sealed class TMsgResponseStandUp : JceStruct
  {
    public TMsgResponseStandUp()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private short _nRoomID;
      public short nRoomID
      {
          get { return _nRoomID; }
          set { _nRoomID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.nRoomID, 1);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.nRoomID = _is.Read(this.nRoomID, 1, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.nRoomID, "nRoomID");
    }
  }

  /// <summary>
  /// Carries a result code plus a nested TTableInfo at tag 1. Both are required, so table info must
  /// always be sent with this message.
  /// </summary>
  public sealed class TMsgResponseStandUp2View : JceStruct
  {
    public TMsgResponseStandUp2View()
    {
    }

    public TTableInfo stTableInfo { get; set; }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.stTableInfo, 1);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.stTableInfo = (TTableInfo) _is.Read(this.stTableInfo, 1, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display<TTableInfo>(this.stTableInfo, "stTableInfo");
    }
  }

  /// <summary>
  /// Carries a result code and a room id, both required, in the same layout as the stand-up
  /// response.
  /// </summary>
  public sealed class TMsgResponseStartGame : JceStruct
  {
    public TMsgResponseStartGame()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }

    private short _nRoomID;
      public short nRoomID
      {
          get { return _nRoomID; }
          set { _nRoomID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
      _os.Write(this.nRoomID, 1);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
      this.nRoomID = _is.Read(this.nRoomID, 1, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
      _ds.Display(this.nRoomID, "nRoomID");
    }
  }

  /// <summary>
  /// Uses an int iResult at tag 0 instead of the short nResultID the other messages use. It is
  /// required on read.
  /// </summary>
  public sealed class TMsgResponseTSS : JceStruct
  {
    public TMsgResponseTSS()
    {
    }

    private int _iResult;
      public int iResult
      {
          get { return _iResult; }
          set { _iResult = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.iResult, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.iResult = _is.Read(this.iResult, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.iResult, "iResult");
    }
  }

  /// <summary>
  /// Carries a single required result code at tag 0, like the other result-only messages in this
  /// file.
  /// </summary>
  public sealed class TMsgResponseTalkOnTable : JceStruct
  {
    public TMsgResponseTalkOnTable()
    {
    }

    private short _nResultID;
      public short nResultID
      {
          get { return _nResultID; }
          set { _nResultID = value; }
      }


    public override void WriteTo(JceOutputStream _os) 
    {
      _os.Write(this.nResultID, 0);
    }
    public override void ReadFrom(JceInputStream _is)
    {
      this.nResultID = _is.Read(this.nResultID, 0, true);
    }
    public override void Display(StringBuilder _os, int _level)
    {
      JceDisplayer _ds = new JceDisplayer(_os, _level);
      _ds.Display(this.nResultID, "nResultID");
    }
  }

}
