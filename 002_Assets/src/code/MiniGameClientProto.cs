/*
 * Defines a set of message types, each a Wup.Jce.JceStruct that serializes its own properties by
 * numeric tag. WriteTo pushes every property to a JceOutputStream in ascending tag order. ReadFrom
 * pulls the same tags back in the same order, handing each Read call the property's current value,
 * and Display renders the properties by name through a JceDisplayer. A sender creates an instance,
 * sets properties and calls WriteTo; a receiver creates an instance and calls ReadFrom. The
 * classes share no state, and the tag numbers, not declaration order, fix the wire layout.
 */
using System.Collections.Generic;
using Wup.Jce;
namespace MiniGameClientProto
{
    /// <summary>
    /// Carries three fields, and every one is read as optional: ReadFrom passes false as the
    /// required flag for each, so a stream lacking a tag leaves that property at the value it
    /// already held.
    /// </summary>
    public sealed class TMsgRequestCareerRecordHistoryBill : Wup.Jce.JceStruct
    {
        /// <summary>
        /// The constructor is empty; all state comes from the field initializers, so a new instance
        /// holds zeros until a caller or ReadFrom sets it.
        /// </summary>
        public TMsgRequestCareerRecordHistoryBill()
        {
        }
        /// <summary>
        /// Travels at tag 0 as a 64-bit value. It starts at 0, which is also what ReadFrom keeps on
        /// a fresh instance when tag 0 is missing.
        /// </summary>
        private long _lUin = (long)(0);
        public long lUin
        {
            get { return _lUin; }
            set { _lUin = value; }
        }
        private int _iGetBillBeginning = (int)(0);
        public int iGetBillBeginning
        {
            get { return _iGetBillBeginning; }
            set { _iGetBillBeginning = value; }
        }
        /// <summary>
        /// Tag 2 pairs with tag 1. Nothing in this class relates the two values, so any
        /// combination, including negatives or a second value below the first, is written exactly
        /// as given.
        /// </summary>
        private int _iGetBilltoEnd = (int)(0);
        public int iGetBilltoEnd
        {
            get { return _iGetBilltoEnd; }
            set { _iGetBilltoEnd = value; }
        }
        /// <summary>
        /// Writes tags 0, 1 and 2 in order. The numbers must stay identical to those in ReadFrom
        /// and on the peer, because the stream identifies fields by tag rather than by name.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(lUin, 0);
            }
            {
                _os.Write(iGetBillBeginning, 1);
            }
            {
                _os.Write(iGetBilltoEnd, 2);
            }
        }
        /// <summary>
        /// Reads the same tags in the same ascending order. Each call hands in the current value,
        /// which comes back unchanged when the tag is absent, so reusing one instance for several
        /// reads can carry values over from an earlier message.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            lUin = _is.Read(lUin, 0, false);
            iGetBillBeginning = _is.Read(iGetBillBeginning, 1, false);
            iGetBilltoEnd = _is.Read(iGetBilltoEnd, 2, false);
        }
        /// <summary>
        /// Appends each property under its name to the builder at indentation _level. The output
        /// order follows these calls, which here matches tag order.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(iGetBillBeginning, "iGetBillBeginning");
            _ds.Display(iGetBilltoEnd, "iGetBilltoEnd");
        }
    }

    /// <summary>
    /// Carries seven tags, all required on read. Declaration order differs from wire order: the
    /// list is declared sixth but travels last at tag 6, after the short at tag 5.
    /// </summary>
    public sealed class TMsgRequestChallenge : Wup.Jce.JceStruct
    {
        /// <summary>
        /// Only the shorts get initial values; vInvitePlayer stays null after construction.
        /// </summary>
        public TMsgRequestChallenge()
        {
        }
        private short _nZoneID = (short)(0);
        public short nZoneID
        {
            get { return _nZoneID; }
            set { _nZoneID = value; }
        }
        private short _nRoomID = (short)(0);
        public short nRoomID
        {
            get { return _nRoomID; }
            set { _nRoomID = value; }
        }
        private short _nTableID = (short)(0);
        public short nTableID
        {
            get { return _nTableID; }
            set { _nTableID = value; }
        }
        private short _nSeatID = (short)(0);
        public short nSeatID
        {
            get { return _nSeatID; }
            set { _nSeatID = value; }
        }
        private short _nMode = (short)(0);
        public short nMode
        {
            get { return _nMode; }
            set { _nMode = value; }
        }
        /// <summary>
        /// This is the one property without an initializer, so it is null on a new instance until a
        /// caller assigns it or ReadFrom fills it.
        /// </summary>
        public List<int> vInvitePlayer { get; set; }
        private short _nServerID = (short)(0);
        public short nServerID
        {
            get { return _nServerID; }
            set { _nServerID = value; }
        }
        /// <summary>
        /// Writes the shorts at tags 0 to 5 and then the list at tag 6. Keeping both this method
        /// and ReadFrom in the same ascending sequence keeps the two in step.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nZoneID, 0);
            }
            {
                _os.Write(nRoomID, 1);
            }
            {
                _os.Write(nTableID, 2);
            }
            {
                _os.Write(nSeatID, 3);
            }
            {
                _os.Write(nMode, 4);
            }
            {
                _os.Write(nServerID, 5);
            }
            {
                // The cast to object routes the list through the stream's general object overload
                // rather than a primitive one.
                _os.Write((object)vInvitePlayer, 6);
            }
        }
        /// <summary>
        /// Every tag is read with true as the required flag, so input lacking any of tags 0 to 6 is
        /// rejected by the stream instead of falling back to a default. Properties read before the
        /// missing tag have already been overwritten by then.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            nZoneID = _is.Read(nZoneID, 0, true);
            nRoomID = _is.Read(nRoomID, 1, true);
            nTableID = _is.Read(nTableID, 2, true);
            nSeatID = _is.Read(nSeatID, 3, true);
            nMode = _is.Read(nMode, 4, true);
            nServerID = _is.Read(nServerID, 5, true);
            // The current list is passed in as the template, and the result is cast back to
            // List<int>, so the cast relies on Read returning that same list type.
            vInvitePlayer = (List<int>)_is.Read(vInvitePlayer, 6, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nZoneID, "nZoneID");
            _ds.Display(nRoomID, "nRoomID");
            _ds.Display(nTableID, "nTableID");
            _ds.Display(nSeatID, "nSeatID");
            _ds.Display(nMode, "nMode");
            _ds.Display(nServerID, "nServerID");
            // The list is displayed last, matching its position on the wire.
            _ds.Display(vInvitePlayer, "vInvitePlayer");
        }
    }

    /// <summary>
    /// Carries a single optional string at tag 0. When that tag is missing, strBillId keeps its
    /// prior value, which is string.Empty on a fresh instance.
    /// </summary>
    public sealed class TMsgRequestCurrBill : Wup.Jce.JceStruct
    {
        public TMsgRequestCurrBill()
        {
        }
        private string _strBillId = string.Empty;
        public string strBillId
        {
            get { return _strBillId; }
            set { _strBillId = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(strBillId, 0);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            strBillId = _is.Read(strBillId, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(strBillId, "strBillId");
        }
    }

    /// <summary>
    /// Carries two required fields: an int at tag 0 and a string at tag 1.
    /// </summary>
    public sealed class TMsgRequestDealer : Wup.Jce.JceStruct
    {
        public TMsgRequestDealer()
        {
        }
        /// <summary>
        /// Declared int, so it holds 32-bit signed values; the id-like properties in
        /// TMsgRequestGifOnTable are long instead.
        /// </summary>
        private int _iSrcUin = (int)(0);
        public int iSrcUin
        {
            get { return _iSrcUin; }
            set { _iSrcUin = value; }
        }
        private string _strSrcNick = string.Empty;
        public string strSrcNick
        {
            get { return _strSrcNick; }
            set { _strSrcNick = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(iSrcUin, 0);
            }
            {
                _os.Write(strSrcNick, 1);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            iSrcUin = _is.Read(iSrcUin, 0, true);
            // This tag is required. A stream that has tag 0 but not tag 1 fails here, after
            // iSrcUin has already been updated.
            strSrcNick = _is.Read(strSrcNick, 1, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(iSrcUin, "iSrcUin");
            _ds.Display(strSrcNick, "strSrcNick");
        }
    }

    /// <summary>
    /// Carries one required int at tag 0, the same layout as TMsgRequestHello. The two differ only
    /// by class, so their encoded bytes alone cannot tell them apart.
    /// </summary>
    public sealed class TMsgRequestEcho : Wup.Jce.JceStruct
    {
        public TMsgRequestEcho()
        {
        }
        private int _iTime = (int)(0);
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(iTime, 0);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            // This tag is required, so an empty stream makes this read fail rather than leave
            // iTime at 0.
            iTime = _is.Read(iTime, 0, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(iTime, "iTime");
        }
    }

    /// <summary>
    /// Carries three shorts at tags 0 to 2 and a 64-bit count at tag 3, all required on read.
    /// </summary>
    public sealed class TMsgRequestExchangeChip : Wup.Jce.JceStruct
    {
        public TMsgRequestExchangeChip()
        {
        }
        private short _nZoneID = (short)(0);
        public short nZoneID
        {
            get { return _nZoneID; }
            set { _nZoneID = value; }
        }
        private short _nRoomID = (short)(0);
        public short nRoomID
        {
            get { return _nRoomID; }
            set { _nRoomID = value; }
        }
        private short _nTableID = (short)(0);
        public short nTableID
        {
            get { return _nTableID; }
            set { _nTableID = value; }
        }
        /// <summary>
        /// Kept as a long with no sign or range check, so a zero or negative count is written as
        /// given.
        /// </summary>
        private long _lExchangeCount = (long)(0);
        public long lExchangeCount
        {
            get { return _lExchangeCount; }
            set { _lExchangeCount = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nZoneID, 0);
            }
            {
                _os.Write(nRoomID, 1);
            }
            {
                _os.Write(nTableID, 2);
            }
            {
                _os.Write(lExchangeCount, 3);
            }
        }
        /// <summary>
        /// Each assignment happens as its tag is read. A failure on tag 3 therefore leaves the
        /// three shorts already replaced with the incoming values.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            nZoneID = _is.Read(nZoneID, 0, true);
            nRoomID = _is.Read(nRoomID, 1, true);
            nTableID = _is.Read(nTableID, 2, true);
            lExchangeCount = _is.Read(lExchangeCount, 3, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nZoneID, "nZoneID");
            _ds.Display(nRoomID, "nRoomID");
            _ds.Display(nTableID, "nTableID");
            _ds.Display(lExchangeCount, "lExchangeCount");
        }
    }

    /// <summary>
    /// Carries eleven tags, all required on read. The byte list is declared fourth but travels last
    /// at tag 10, so declaration order gives no guide to wire order.
    /// </summary>
    public sealed class TMsgRequestFBLogin : Wup.Jce.JceStruct
    {
        public TMsgRequestFBLogin()
        {
        }
        private short _nGameID = (short)(0);
        public short nGameID
        {
            get { return _nGameID; }
            set { _nGameID = value; }
        }
        /// <summary>
        /// Both strings at tags 1 and 2 start as string.Empty, so writing a fresh instance still
        /// emits both tags.
        /// </summary>
        private string _sFaceBookAcct = string.Empty;
        public string sFaceBookAcct
        {
            get { return _sFaceBookAcct; }
            set { _sFaceBookAcct = value; }
        }
        private string _sFaceBookNick = string.Empty;
        public string sFaceBookNick
        {
            get { return _sFaceBookNick; }
            set { _sFaceBookNick = value; }
        }
        /// <summary>
        /// Null on a fresh instance, unlike the strings, which start as string.Empty.
        /// </summary>
        public List<byte> vFBSigInfo { get; set; }
        private int _iClientFeature = (int)(0);
        public int iClientFeature
        {
            get { return _iClientFeature; }
            set { _iClientFeature = value; }
        }
        private int _iGameVersion = (int)(0);
        public int iGameVersion
        {
            get { return _iGameVersion; }
            set { _iGameVersion = value; }
        }
        private int _iHallVersion = (int)(0);
        public int iHallVersion
        {
            get { return _iHallVersion; }
            set { _iHallVersion = value; }
        }
        /// <summary>
        /// Declared short despite its prefix, as is the next property, so both are written with the
        /// short overload and read back as shorts.
        /// </summary>
        private short _iUserType = (short)(0);
        public short iUserType
        {
            get { return _iUserType; }
            set { _iUserType = value; }
        }
        private short _iMobileType = (short)(0);
        public short iMobileType
        {
            get { return _iMobileType; }
            set { _iMobileType = value; }
        }
        private int _iGameFeature = (int)(0);
        public int iGameFeature
        {
            get { return _iGameFeature; }
            set { _iGameFeature = value; }
        }
        private int _iClientLang = (int)(0);
        public int iClientLang
        {
            get { return _iClientLang; }
            set { _iClientLang = value; }
        }
        /// <summary>
        /// Writes tags 0 through 9 from the scalar and string properties, then the byte list at tag
        /// 10, keeping the tags ascending.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nGameID, 0);
            }
            {
                _os.Write(sFaceBookAcct, 1);
            }
            {
                _os.Write(sFaceBookNick, 2);
            }
            {
                _os.Write(iClientFeature, 3);
            }
            {
                _os.Write(iGameVersion, 4);
            }
            {
                _os.Write(iHallVersion, 5);
            }
            {
                _os.Write(iUserType, 6);
            }
            {
                _os.Write(iMobileType, 7);
            }
            {
                _os.Write(iGameFeature, 8);
            }
            {
                _os.Write(iClientLang, 9);
            }
            {
                // The object cast sends the byte list through the same general path as the list in
                // TMsgRequestChallenge.
                _os.Write((object)vFBSigInfo, 10);
            }
        }
        /// <summary>
        /// Reads tags 0 to 10 in the order they were written. Because all of them are required, a
        /// sender that omits any one makes the whole read fail partway.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            nGameID = _is.Read(nGameID, 0, true);
            sFaceBookAcct = _is.Read(sFaceBookAcct, 1, true);
            sFaceBookNick = _is.Read(sFaceBookNick, 2, true);
            iClientFeature = _is.Read(iClientFeature, 3, true);
            iGameVersion = _is.Read(iGameVersion, 4, true);
            iHallVersion = _is.Read(iHallVersion, 5, true);
            iUserType = _is.Read(iUserType, 6, true);
            iMobileType = _is.Read(iMobileType, 7, true);
            iGameFeature = _is.Read(iGameFeature, 8, true);
            iClientLang = _is.Read(iClientLang, 9, true);
            // The current list is the template for the read, and the cast to List<byte> assumes
            // Read hands back that type.
            vFBSigInfo = (List<byte>)_is.Read(vFBSigInfo, 10, true);
        }
        /// <summary>
        /// Dumps all eleven properties in tag order, ending with the byte list.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nGameID, "nGameID");
            _ds.Display(sFaceBookAcct, "sFaceBookAcct");
            _ds.Display(sFaceBookNick, "sFaceBookNick");
            _ds.Display(iClientFeature, "iClientFeature");
            _ds.Display(iGameVersion, "iGameVersion");
            _ds.Display(iHallVersion, "iHallVersion");
            _ds.Display(iUserType, "iUserType");
            _ds.Display(iMobileType, "iMobileType");
            _ds.Display(iGameFeature, "iGameFeature");
            _ds.Display(iClientLang, "iClientLang");
            _ds.Display(vFBSigInfo, "vFBSigInfo");
        }
    }

    /// <summary>
    /// Carries one optional string at tag 0. When the tag is absent, strFindNikename keeps what it
    /// held, which is string.Empty on a new instance.
    /// </summary>
    public sealed class TMsgRequestFindFriend : Wup.Jce.JceStruct
    {
        public TMsgRequestFindFriend()
        {
        }
        private string _strFindNikename = string.Empty;
        public string strFindNikename
        {
            get { return _strFindNikename; }
            set { _strFindNikename = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(strFindNikename, 0);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            strFindNikename = _is.Read(strFindNikename, 0, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(strFindNikename, "strFindNikename");
        }
    }

    /// <summary>
    /// Carries three required strings at tags 0 to 2. Each defaults to string.Empty, so a message
    /// written without setting them still carries all three tags.
    /// </summary>
    public sealed class TMsgRequestGetApolloAuthKey : Wup.Jce.JceStruct
    {
        public TMsgRequestGetApolloAuthKey()
        {
        }
        private string _sOpenID = string.Empty;
        public string sOpenID
        {
            get { return _sOpenID; }
            set { _sOpenID = value; }
        }
        private string _sAccessToken = string.Empty;
        public string sAccessToken
        {
            get { return _sAccessToken; }
            set { _sAccessToken = value; }
        }
        private string _strClientIP = string.Empty;
        public string strClientIP
        {
            get { return _strClientIP; }
            set { _strClientIP = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(sOpenID, 0);
            }
            {
                _os.Write(sAccessToken, 1);
            }
            {
                _os.Write(strClientIP, 2);
            }
        }
        /// <summary>
        /// All three reads pass true. A stream with only tags 0 and 1 fails on tag 2 after the
        /// first two properties are already replaced.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            sOpenID = _is.Read(sOpenID, 0, true);
            sAccessToken = _is.Read(sAccessToken, 1, true);
            strClientIP = _is.Read(strClientIP, 2, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(sOpenID, "sOpenID");
            _ds.Display(sAccessToken, "sAccessToken");
            _ds.Display(strClientIP, "strClientIP");
        }
    }

    /// <summary>
    /// Carries five fields: two 64-bit values and a string are required, while a short flag and a
    /// second string are optional. The flag starts at 1, not 0.
    /// </summary>
    public sealed class TMsgRequestGifOnTable : Wup.Jce.JceStruct
    {
        public TMsgRequestGifOnTable()
        {
        }
        private long _iUin = (long)(0);
        public long iUin
        {
            get { return _iUin; }
            set { _iUin = value; }
        }
        private long _iDstUin = (long)(0);
        public long iDstUin
        {
            get { return _iDstUin; }
            set { _iDstUin = value; }
        }
        private string _sMsgId = string.Empty;
        public string sMsgId
        {
            get { return _sMsgId; }
            set { _sMsgId = value; }
        }
        /// <summary>
        /// Initialized to 1. A new instance that reads a stream lacking tag 3 ends with bOpenFlag
        /// equal to 1, while an instance reused after reading 0 keeps 0.
        /// </summary>
        private short _bOpenFlag = (short)1;
        public short bOpenFlag
        {
            get { return _bOpenFlag; }
            set { _bOpenFlag = value; }
        }
        private string _strUinNick = string.Empty;
        public string strUinNick
        {
            get { return _strUinNick; }
            set { _strUinNick = value; }
        }
        /// <summary>
        /// All five tags are written, including the optional ones. The receiver always gets tags 3
        /// and 4 from this writer even when they hold their defaults.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(iUin, 0);
            }
            {
                _os.Write(iDstUin, 1);
            }
            {
                _os.Write(sMsgId, 2);
            }
            {
                _os.Write(bOpenFlag, 3);
            }
            {
                _os.Write(strUinNick, 4);
            }
        }
        /// <summary>
        /// Tags 0 to 2 pass true and tags 3 to 4 pass false. A stream carrying only the first three
        /// tags still reads, and the last two properties keep their current values.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            iUin = _is.Read(iUin, 0, true);
            iDstUin = _is.Read(iDstUin, 1, true);
            sMsgId = _is.Read(sMsgId, 2, true);
            bOpenFlag = _is.Read(bOpenFlag, 3, false);
            strUinNick = _is.Read(strUinNick, 4, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(iUin, "iUin");
            _ds.Display(iDstUin, "iDstUin");
            _ds.Display(sMsgId, "sMsgId");
            _ds.Display(bOpenFlag, "bOpenFlag");
            _ds.Display(strUinNick, "strUinNick");
        }
    }

    /// <summary>
    /// Carries four required ints at tags 0 to 3.
    /// </summary>
    public sealed class TMsgRequestHeadToHeadCareerRecord : Wup.Jce.JceStruct
    {
        public TMsgRequestHeadToHeadCareerRecord()
        {
        }
        private int _iRecordType = (int)(0);
        public int iRecordType
        {
            get { return _iRecordType; }
            set { _iRecordType = value; }
        }
        private int _iSortType = (int)(0);
        public int iSortType
        {
            get { return _iSortType; }
            set { _iSortType = value; }
        }
        /// <summary>
        /// The two ints at tags 2 and 3 go out unchecked. A zero at tag 3 or a negative value at
        /// tag 2 is written as given.
        /// </summary>
        private int _iStartIndex = (int)(0);
        public int iStartIndex
        {
            get { return _iStartIndex; }
            set { _iStartIndex = value; }
        }
        private int _iBatchNumber = (int)(0);
        public int iBatchNumber
        {
            get { return _iBatchNumber; }
            set { _iBatchNumber = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(iRecordType, 0);
            }
            {
                _os.Write(iSortType, 1);
            }
            {
                _os.Write(iStartIndex, 2);
            }
            {
                _os.Write(iBatchNumber, 3);
            }
        }
        /// <summary>
        /// All four tags are required, so a stream carrying fewer than four fails on the first
        /// missing one.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            iRecordType = _is.Read(iRecordType, 0, true);
            iSortType = _is.Read(iSortType, 1, true);
            iStartIndex = _is.Read(iStartIndex, 2, true);
            iBatchNumber = _is.Read(iBatchNumber, 3, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(iRecordType, "iRecordType");
            _ds.Display(iSortType, "iSortType");
            _ds.Display(iStartIndex, "iStartIndex");
            _ds.Display(iBatchNumber, "iBatchNumber");
        }
    }

    /// <summary>
    /// Has the same shape as TMsgRequestEcho: one required int at tag 0.
    /// </summary>
    public sealed class TMsgRequestHello : Wup.Jce.JceStruct
    {
        public TMsgRequestHello()
        {
        }
        /// <summary>
        /// Defaults to 0, and no code here fills it, so a caller must set it before WriteTo for a
        /// nonzero value to be sent.
        /// </summary>
        private int _iTime = (int)(0);
        public int iTime
        {
            get { return _iTime; }
            set { _iTime = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(iTime, 0);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            iTime = _is.Read(iTime, 0, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(iTime, "iTime");
        }
    }

    /// <summary>
    /// Carries a single required short at tag 0.
    /// </summary>
    public sealed class TMsgRequestHostStartGame : Wup.Jce.JceStruct
    {
        public TMsgRequestHostStartGame()
        {
        }
        private short _nRoomID = (short)(0);
        public short nRoomID
        {
            get { return _nRoomID; }
            set { _nRoomID = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nRoomID, 0);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            // The read is required, so a stream without tag 0 fails instead of leaving nRoomID at
            // 0.
            nRoomID = _is.Read(nRoomID, 0, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nRoomID, "nRoomID");
        }
    }

    /// <summary>
    /// Carries four required ints at tags 0 to 3, followed by an optional string at tag 4.
    /// </summary>
    public sealed class TMsgRequestInteract : Wup.Jce.JceStruct
    {
        public TMsgRequestInteract()
        {
        }
        private int _iSrcUin = (int)(0);
        public int iSrcUin
        {
            get { return _iSrcUin; }
            set { _iSrcUin = value; }
        }
        private int _iDstUin = (int)(0);
        public int iDstUin
        {
            get { return _iDstUin; }
            set { _iDstUin = value; }
        }
        private int _iInteractID = (int)(0);
        public int iInteractID
        {
            get { return _iInteractID; }
            set { _iInteractID = value; }
        }
        private int _iInteractReason = (int)(0);
        public int iInteractReason
        {
            get { return _iInteractReason; }
            set { _iInteractReason = value; }
        }
        private string _strSrcNick = string.Empty;
        public string strSrcNick
        {
            get { return _strSrcNick; }
            set { _strSrcNick = value; }
        }
        /// <summary>
        /// Writes all five tags; strSrcNick goes out even when it is still string.Empty.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(iSrcUin, 0);
            }
            {
                _os.Write(iDstUin, 1);
            }
            {
                _os.Write(iInteractID, 2);
            }
            {
                _os.Write(iInteractReason, 3);
            }
            {
                _os.Write(strSrcNick, 4);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            iSrcUin = _is.Read(iSrcUin, 0, true);
            iDstUin = _is.Read(iDstUin, 1, true);
            iInteractID = _is.Read(iInteractID, 2, true);
            iInteractReason = _is.Read(iInteractReason, 3, true);
            // Only tag 4 is optional, so a stream ending after tag 3 still reads, and strSrcNick
            // keeps its current value.
            strSrcNick = _is.Read(strSrcNick, 4, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(iSrcUin, "iSrcUin");
            _ds.Display(iDstUin, "iDstUin");
            _ds.Display(iInteractID, "iInteractID");
            _ds.Display(iInteractReason, "iInteractReason");
            _ds.Display(strSrcNick, "strSrcNick");
        }
    }

    /// <summary>
    /// Carries one required int at tag 0.
    /// </summary>
    public sealed class TMsgRequestKickPlayer : Wup.Jce.JceStruct
    {
        public TMsgRequestKickPlayer()
        {
        }
        private int _iKickedUin = (int)(0);
        public int iKickedUin
        {
            get { return _iKickedUin; }
            set { _iKickedUin = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(iKickedUin, 0);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            iKickedUin = _is.Read(iKickedUin, 0, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(iKickedUin, "iKickedUin");
        }
    }

    /// <summary>
    /// Carries four required shorts at tags 0 to 3, and the paging values are carried as given.
    /// </summary>
    public sealed class TMsgRequestListRoom : Wup.Jce.JceStruct
    {
        public TMsgRequestListRoom()
        {
        }
        private short _nGameID = (short)(0);
        public short nGameID
        {
            get { return _nGameID; }
            set { _nGameID = value; }
        }
        private short _nZoneID = (short)(0);
        public short nZoneID
        {
            get { return _nZoneID; }
            set { _nZoneID = value; }
        }
        private short _nPage = (short)(0);
        public short nPage
        {
            get { return _nPage; }
            set { _nPage = value; }
        }
        /// <summary>
        /// Short-typed, so values above 32767 cannot be assigned. Zero or negative values are
        /// written unchanged, since nothing here checks them.
        /// </summary>
        private short _nRoomNumPerPage = (short)(0);
        public short nRoomNumPerPage
        {
            get { return _nRoomNumPerPage; }
            set { _nRoomNumPerPage = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nGameID, 0);
            }
            {
                _os.Write(nZoneID, 1);
            }
            {
                _os.Write(nPage, 2);
            }
            {
                _os.Write(nRoomNumPerPage, 3);
            }
        }
        /// <summary>
        /// Every tag is required. Reading fills the properties in tag order and stops at the first
        /// missing tag, leaving the earlier ones already replaced.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            nGameID = _is.Read(nGameID, 0, true);
            nZoneID = _is.Read(nZoneID, 1, true);
            nPage = _is.Read(nPage, 2, true);
            nRoomNumPerPage = _is.Read(nRoomNumPerPage, 3, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nGameID, "nGameID");
            _ds.Display(nZoneID, "nZoneID");
            _ds.Display(nPage, "nPage");
            _ds.Display(nRoomNumPerPage, "nRoomNumPerPage");
        }
    }

    /// <summary>
    /// Has the same wire shape as TMsgRequestListRoom, four required shorts at tags 0 to 3, so only
    /// the class chosen by the receiver gives the tags their meaning.
    /// </summary>
    public sealed class TMsgRequestListTable : Wup.Jce.JceStruct
    {
        public TMsgRequestListTable()
        {
        }
        private short _nZoneID = (short)(0);
        public short nZoneID
        {
            get { return _nZoneID; }
            set { _nZoneID = value; }
        }
        private short _nRoomID = (short)(0);
        public short nRoomID
        {
            get { return _nRoomID; }
            set { _nRoomID = value; }
        }
        private short _nPage = (short)(0);
        public short nPage
        {
            get { return _nPage; }
            set { _nPage = value; }
        }
        /// <summary>
        /// Short-typed like the paging property in TMsgRequestListRoom, with the same 32767 ceiling
        /// and no check on zero or negative values.
        /// </summary>
        private short _nTableNumPerPage = (short)(0);
        public short nTableNumPerPage
        {
            get { return _nTableNumPerPage; }
            set { _nTableNumPerPage = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nZoneID, 0);
            }
            {
                _os.Write(nRoomID, 1);
            }
            {
                _os.Write(nPage, 2);
            }
            {
                _os.Write(nTableNumPerPage, 3);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            nZoneID = _is.Read(nZoneID, 0, true);
            nRoomID = _is.Read(nRoomID, 1, true);
            nPage = _is.Read(nPage, 2, true);
            nTableNumPerPage = _is.Read(nTableNumPerPage, 3, true);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nZoneID, "nZoneID");
            _ds.Display(nRoomID, "nRoomID");
            _ds.Display(nPage, "nPage");
            _ds.Display(nTableNumPerPage, "nTableNumPerPage");
        }
    }

    /// <summary>
    /// Mixes widths: a short at tag 0, an int at tag 1, a 64-bit value at tag 2 and an optional
    /// string at tag 3.
    /// </summary>
    public sealed class TMsgRequestListTableHigh : Wup.Jce.JceStruct
    {
        public TMsgRequestListTableHigh()
        {
        }
        private short _nGameID = (short)(0);
        public short nGameID
        {
            get { return _nGameID; }
            set { _nGameID = value; }
        }
        private int _iGameVersion = (int)(0);
        public int iGameVersion
        {
            get { return _iGameVersion; }
            set { _iGameVersion = value; }
        }
        /// <summary>
        /// A 64-bit value with no range check, so zero or negative values are written as given.
        /// </summary>
        private long _lSmallBlind = (long)(0);
        public long lSmallBlind
        {
            get { return _lSmallBlind; }
            set { _lSmallBlind = value; }
        }
        private string _sBlindTag = string.Empty;
        public string sBlindTag
        {
            get { return _sBlindTag; }
            set { _sBlindTag = value; }
        }
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nGameID, 0);
            }
            {
                _os.Write(iGameVersion, 1);
            }
            {
                _os.Write(lSmallBlind, 2);
            }
            {
                _os.Write(sBlindTag, 3);
            }
        }
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            nGameID = _is.Read(nGameID, 0, true);
            iGameVersion = _is.Read(iGameVersion, 1, true);
            lSmallBlind = _is.Read(lSmallBlind, 2, true);
            // Optional: when tag 3 is absent, sBlindTag stays as it was, which is string.Empty on
            // a fresh instance.
            sBlindTag = _is.Read(sBlindTag, 3, false);
        }
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nGameID, "nGameID");
            _ds.Display(iGameVersion, "iGameVersion");
            _ds.Display(lSmallBlind, "lSmallBlind");
            _ds.Display(sBlindTag, "sBlindTag");
        }
    }

    /// <summary>
    /// Carries six fields: tags 0 to 3 are required, while tags 4 and 5 are optional ints.
    /// </summary>
    public sealed class TMsgRequestListZone : Wup.Jce.JceStruct
    {
        public TMsgRequestListZone()
        {
        }
        private short _nGameID = (short)(0);
        public short nGameID
        {
            get { return _nGameID; }
            set { _nGameID = value; }
        }
        private int _iGameVersion = (int)(0);
        public int iGameVersion
        {
            get { return _iGameVersion; }
            set { _iGameVersion = value; }
        }
        private short _nPage = (short)(0);
        public short nPage
        {
            get { return _nPage; }
            set { _nPage = value; }
        }
        private short _nZoneNumPerPage = (short)(0);
        public short nZoneNumPerPage
        {
            get { return _nZoneNumPerPage; }
            set { _nZoneNumPerPage = value; }
        }
        private int _iGameFeature = (int)(0);
        public int iGameFeature
        {
            get { return _iGameFeature; }
            set { _iGameFeature = value; }
        }
        /// <summary>
        /// Int-typed. No code here sets it from a clock, so it stays 0 unless the caller assigns
        /// it.
        /// </summary>
        private int _iTimeStamp = (int)(0);
        public int iTimeStamp
        {
            get { return _iTimeStamp; }
            set { _iTimeStamp = value; }
        }
        /// <summary>
        /// Writes all six tags in ascending order, including the two optional ints even when they
        /// are 0.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            {
                _os.Write(nGameID, 0);
            }
            {
                _os.Write(iGameVersion, 1);
            }
            {
                _os.Write(nPage, 2);
            }
            {
                _os.Write(nZoneNumPerPage, 3);
            }
            {
                _os.Write(iGameFeature, 4);
            }
            {
                _os.Write(iTimeStamp, 5);
            }
        }
        /// <summary>
        /// A stream carrying only tags 0 to 3 still reads. iGameFeature and iTimeStamp then keep
        /// their current values, which are 0 on a new instance.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            nGameID = _is.Read(nGameID, 0, true);
            iGameVersion = _is.Read(iGameVersion, 1, true);
            nPage = _is.Read(nPage, 2, true);
            nZoneNumPerPage = _is.Read(nZoneNumPerPage, 3, true);
            iGameFeature = _is.Read(iGameFeature, 4, false);
            iTimeStamp = _is.Read(iTimeStamp, 5, false);
        }
        /// <summary>
        /// Displays the six properties in tag order, required ones first, then the two optional
        /// ints.
        /// </summary>
        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(nGameID, "nGameID");
            _ds.Display(iGameVersion, "iGameVersion");
            _ds.Display(nPage, "nPage");
            _ds.Display(nZoneNumPerPage, "nZoneNumPerPage");
            _ds.Display(iGameFeature, "iGameFeature");
            _ds.Display(iTimeStamp, "iTimeStamp");
        }
    }
}
