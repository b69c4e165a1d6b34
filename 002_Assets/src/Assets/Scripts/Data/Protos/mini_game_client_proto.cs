/*
 * Defines the mini game client's protocol records as JceStruct subclasses, each keeping plain
 * fields behind get/set properties and moving them to and from the Jce tagged binary format.
 * WriteTo emits every field under a fixed numeric tag. ReadFrom pulls the same tags back in the
 * same order and passes the current value in as the fallback. Display prints each field by name
 * into a StringBuilder for debugging. Some records nest others (lists of TInfoData or
 * TPlayerRoundInfo, a dictionary of TGroupMessageProfile, whole TMsgResponseSitDown and
 * TMsgPushGameEvent messages), so encoding or decoding a parent also carries its children through
 * the same stream. TGroupNotify also implements IComparable so notifications sort newest first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// Holds three long counters. Tags 0 and 1 are required when reading, but tag 2 may be absent,
    /// so a sender that omits lVipUpdateScore still decodes and the field keeps the value it had,
    /// which is 0 on a fresh instance.
    /// </summary>
    public sealed class TExpScoreData : JceStruct
    {
        /// <summary>
        /// Backing fields start at 0, so a newly constructed record that is written without
        /// assignment puts zeros on the wire for all three tags.
        /// </summary>
        private long _lupdateScore;
        private long _lScore;
        private long _lVipUpdateScore;

        public TExpScoreData()
        {
        }

        public long lupdateScore
        {
            get
            {
                return _lupdateScore;
            }
            set
            {
                _lupdateScore = value;
            }
        }

        public long lScore
        {
            get
            {
                return _lScore;
            }
            set
            {
                _lScore = value;
            }
        }

        public long lVipUpdateScore
        {
            get
            {
                return _lVipUpdateScore;
            }
            set
            {
                _lVipUpdateScore = value;
            }
        }

        /// <summary>
        /// The tag numbers, not the property names, are the contract with the other side: renaming
        /// a property is harmless, but changing a tag or a field's type makes existing senders and
        /// receivers disagree. A new field would take the next free tag, here 3.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lupdateScore, 0);
            _os.Write(lScore, 1);
            _os.Write(lVipUpdateScore, 2);
        }

        /// <summary>
        /// Each Read receives the field's current value along with the tag; the true flag marks
        /// tags 0 and 1 as required, so a stream lacking either is a decode error instead of
        /// silently leaving 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            lupdateScore = _is.Read(lupdateScore, 0, true);
            lScore = _is.Read(lScore, 1, true);
            lVipUpdateScore = _is.Read(lVipUpdateScore, 2, false);
        }

        /// <summary>
        /// JceDisplayer appends each value under the given label at the given indent level; keeping
        /// this list in step with WriteTo makes debug dumps show every field that goes on the wire.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lupdateScore, "lupdateScore");
            _ds.Display(lScore, "lScore");
            _ds.Display(lVipUpdateScore, "lVipUpdateScore");
        }
    }

    /// <summary>
    /// Carries two int values under tags 0 and 1, both required on read, so a record missing either
    /// tag does not decode with a default of 0.
    /// </summary>
    public sealed class TExpUpdate : JceStruct
    {
        private int _chValue;
        private int _chLevel;

        public TExpUpdate()
        {
        }

        public int chValue
        {
            get
            {
                return _chValue;
            }
            set
            {
                _chValue = value;
            }
        }

        public int chLevel
        {
            get
            {
                return _chLevel;
            }
            set
            {
                _chLevel = value;
            }
        }

        /// <summary>
        /// Values are written in ascending tag order, matching the order ReadFrom consumes them.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(chValue, 0);
            _os.Write(chLevel, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            chValue = _is.Read(chValue, 0, true);
            chLevel = _is.Read(chLevel, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(chValue, "chValue");
            _ds.Display(chLevel, "chLevel");
        }
    }

    /// <summary>
    /// Wraps a single list of TInfoData under tag 0, which ReadFrom treats as required. The
    /// property starts null and is only filled by assignment or by ReadFrom.
    /// </summary>
    public sealed class TFileInfo : JceStruct
    {
        public List<TInfoData> vecFileInfo { get; set; }

        public TFileInfo()
        {
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(vecFileInfo, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Read returns a general object for collections, so the result is cast back to the
            // list type; if the stream produced anything else the cast throws InvalidCastException
            // instead of leaving a wrong type in the property.
            vecFileInfo = (List<TInfoData>)_is.Read(vecFileInfo, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            // The displayer is handed the whole list, so its elements are printed beneath the
            // vecFileInfo label.
            _ds.Display(vecFileInfo, "vecFileInfo");
        }
    }

    /// <summary>
    /// Pairs an int code with a raw byte list. Both tags are optional on read, so an empty stream
    /// leaves iType at 0 and bytes at whatever it held, which is null on a fresh instance.
    /// </summary>
    public sealed class TFindFriendAndGroupMsg : JceStruct
    {
        private int _iType;

        public TFindFriendAndGroupMsg()
        {
        }

        public int iType
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }

        /// <summary>
        /// Auto-property with no initializer, so it is null until set; the payload travels as a
        /// List of byte under tag 1.
        /// </summary>
        public List<byte> bytes { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iType, 0);
            _os.Write(bytes, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iType = _is.Read(iType, 0, false);
            // The cast restores the list type from Read's object result, and because the tag is
            // optional the existing list reference is passed in as the fallback.
            bytes = (List<byte>)_is.Read(bytes, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iType, "iType");
            _ds.Display(bytes, "bytes");
        }
    }

    /// <summary>
    /// Profile with eight fields under tags 0 to 7, every one optional on read, so a sender may
    /// supply any subset and the rest keep their current values. String fields start as empty
    /// strings, never null, on a fresh instance.
    /// </summary>
    public sealed class TFriendProfile : JceStruct
    {
        /// <summary>
        /// Initialising each string to string.Empty means a profile that was never filled still has
        /// non-null text in every string field.
        /// </summary>
        private string _sOpenID = string.Empty;
        private long _lUin;
        private string _sNickName = string.Empty;
        private string _sIconUrl = string.Empty;
        private int _iSex;
        private int _iZoneID;
        private string _sProvice = string.Empty;
        private string _sCity = string.Empty;

        public TFriendProfile()
        {
        }

        public string sOpenID
        {
            get
            {
                return _sOpenID;
            }
            set
            {
                _sOpenID = value;
            }
        }

        public long lUin
        {
            get
            {
                return _lUin;
            }
            set
            {
                _lUin = value;
            }
        }

        public string sNickName
        {
            get
            {
                return _sNickName;
            }
            set
            {
                _sNickName = value;
            }
        }

        public string sIconUrl
        {
            get
            {
                return _sIconUrl;
            }
            set
            {
                _sIconUrl = value;
            }
        }

        public int iSex
        {
            get
            {
                return _iSex;
            }
            set
            {
                _iSex = value;
            }
        }

        public int iZoneID
        {
            get
            {
                return _iZoneID;
            }
            set
            {
                _iZoneID = value;
            }
        }

        public string sProvice
        {
            get
            {
                return _sProvice;
            }
            set
            {
                _sProvice = value;
            }
        }

        public string sCity
        {
            get
            {
                return _sCity;
            }
            set
            {
                _sCity = value;
            }
        }

        /// <summary>
        /// Writes every field, including unset ones, so the receiver always sees all eight tags;
        /// string tags carry the empty string when nothing was assigned.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sOpenID, 0);
            _os.Write(lUin, 1);
            _os.Write(sNickName, 2);
            _os.Write(sIconUrl, 3);
            _os.Write(iSex, 4);
            _os.Write(iZoneID, 5);
            _os.Write(sProvice, 6);
            _os.Write(sCity, 7);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // All reads pass false, so a partial profile decodes and the absent fields keep the
            // values already in this object.
            sOpenID = _is.Read(sOpenID, 0, false);
            lUin = _is.Read(lUin, 1, false);
            sNickName = _is.Read(sNickName, 2, false);
            sIconUrl = _is.Read(sIconUrl, 3, false);
            iSex = _is.Read(iSex, 4, false);
            iZoneID = _is.Read(iZoneID, 5, false);
            sProvice = _is.Read(sProvice, 6, false);
            sCity = _is.Read(sCity, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sOpenID, "sOpenID");
            _ds.Display(lUin, "lUin");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(sIconUrl, "sIconUrl");
            _ds.Display(iSex, "iSex");
            _ds.Display(iZoneID, "iZoneID");
            _ds.Display(sProvice, "sProvice");
            _ds.Display(sCity, "sCity");
        }
    }

    /// <summary>
    /// Holds one list of TPlayerRoundInfo under tag 0; unlike TFileInfo the tag is optional, so a
    /// stream without it leaves gameRoundInfo as it was, null on a fresh instance.
    /// </summary>
    public sealed class TGameCloseData : JceStruct
    {
        public List<TPlayerRoundInfo> gameRoundInfo { get; set; }

        public TGameCloseData()
        {
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(gameRoundInfo, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // The cast turns Read's object result back into the typed list.
            gameRoundInfo = (List<TPlayerRoundInfo>)_is.Read(gameRoundInfo, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(gameRoundInfo, "gameRoundInfo");
        }
    }

    /// <summary>
    /// Single int under tag 0, required on read, so a stream that lacks it does not decode to a
    /// silent 0.
    /// </summary>
    public sealed class TGameSignUpMeta : JceStruct
    {
        private int _iSignUpType;

        public TGameSignUpMeta()
        {
        }

        public int iSignUpType
        {
            get
            {
                return _iSignUpType;
            }
            set
            {
                _iSignUpType = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iSignUpType, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iSignUpType = _is.Read(iSignUpType, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iSignUpType, "iSignUpType");
        }
    }

    /// <summary>
    /// Single long under tag 0, optional on read; if the tag is missing the value stays at its
    /// current contents, 0 for a new instance.
    /// </summary>
    public sealed class TGameStartTime : JceStruct
    {
        private long _lStartGameTime;

        public TGameStartTime()
        {
        }

        public long lStartGameTime
        {
            get
            {
                return _lStartGameTime;
            }
            set
            {
                _lStartGameTime = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lStartGameTime, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            lStartGameTime = _is.Read(lStartGameTime, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lStartGameTime, "lStartGameTime");
        }
    }

    /// <summary>
    /// Bundles two nested protocol messages and an int. All three tags are required, so decoding
    /// this record also decodes a full TMsgResponseSitDown and TMsgPushGameEvent from the same
    /// stream.
    /// </summary>
    public sealed class TGameTurnData : JceStruct
    {
        /// <summary>
        /// Both nested message properties start null; they are only populated by assignment or by
        /// ReadFrom.
        /// </summary>
        public TMsgResponseSitDown tMsgResponseSitDown { get; set; }
        public TMsgPushGameEvent tViewInfo { get; set; }
        private int _iBaseIndex;

        public TGameTurnData()
        {
        }

        public int iBaseIndex
        {
            get
            {
                return _iBaseIndex;
            }
            set
            {
                _iBaseIndex = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Nested structs are written at tags 0 and 1 ahead of the int at tag 2, and ReadFrom
            // reads them back in that same order.
            _os.Write(tMsgResponseSitDown, 0);
            _os.Write(tViewInfo, 1);
            _os.Write(iBaseIndex, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Read returns object for nested structs, so each result is cast back to its concrete
            // type; the current instance, null on a fresh object, is passed as the argument.
            tMsgResponseSitDown = (TMsgResponseSitDown)_is.Read(tMsgResponseSitDown, 0, true);
            tViewInfo = (TMsgPushGameEvent)_is.Read(tViewInfo, 1, true);
            iBaseIndex = _is.Read(iBaseIndex, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(tMsgResponseSitDown, "tMsgResponseSitDown");
            _ds.Display(tViewInfo, "tViewInfo");
            _ds.Display(iBaseIndex, "iBaseIndex");
        }
    }

    /// <summary>
    /// Member profile with tags 0 to 6 laid out identically to the first seven tags of
    /// TGroupMemberProfile, so the same field positions carry the same data in both records.
    /// </summary>
    public sealed class TGroupApplyMemberProfile : JceStruct
    {
        private long _lUin;
        private string _strOpenId = string.Empty;
        private string _sNickName = string.Empty;
        private string _strFaceUrl = string.Empty;
        private int _iSex;
        private string _sProvice = string.Empty;
        private string _sCity = string.Empty;

        public TGroupApplyMemberProfile()
        {
        }

        public long lUin
        {
            get
            {
                return _lUin;
            }
            set
            {
                _lUin = value;
            }
        }

        public string strOpenId
        {
            get
            {
                return _strOpenId;
            }
            set
            {
                _strOpenId = value;
            }
        }

        public string sNickName
        {
            get
            {
                return _sNickName;
            }
            set
            {
                _sNickName = value;
            }
        }

        public string strFaceUrl
        {
            get
            {
                return _strFaceUrl;
            }
            set
            {
                _strFaceUrl = value;
            }
        }

        public int iSex
        {
            get
            {
                return _iSex;
            }
            set
            {
                _iSex = value;
            }
        }

        public string sProvice
        {
            get
            {
                return _sProvice;
            }
            set
            {
                _sProvice = value;
            }
        }

        public string sCity
        {
            get
            {
                return _sCity;
            }
            set
            {
                _sCity = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lUin, 0);
            _os.Write(strOpenId, 1);
            _os.Write(sNickName, 2);
            _os.Write(strFaceUrl, 3);
            _os.Write(iSex, 4);
            _os.Write(sProvice, 5);
            _os.Write(sCity, 6);
        }

        /// <summary>
        /// Tags 0 to 3 (lUin, strOpenId, sNickName, strFaceUrl) are required; the remaining three
        /// are optional and keep their current values, empty strings or 0 on a fresh instance, when
        /// absent.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            lUin = _is.Read(lUin, 0, true);
            strOpenId = _is.Read(strOpenId, 1, true);
            sNickName = _is.Read(sNickName, 2, true);
            strFaceUrl = _is.Read(strFaceUrl, 3, true);
            iSex = _is.Read(iSex, 4, false);
            sProvice = _is.Read(sProvice, 5, false);
            sCity = _is.Read(sCity, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(strOpenId, "strOpenId");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(strFaceUrl, "strFaceUrl");
            _ds.Display(iSex, "iSex");
            _ds.Display(sProvice, "sProvice");
            _ds.Display(sCity, "sCity");
        }
    }

    /// <summary>
    /// Thirteen fields under tags 0 to 12. Only strBoardId and iGroupId are required on read; the
    /// other eleven are optional, so a minimal record need carry only those two.
    /// </summary>
    public sealed class TGroupBoardInfo : JceStruct
    {
        private string _strBoardId = string.Empty;
        private int _iGroupId;
        private bool _bGameOpen;
        private string _sGameName = string.Empty;
        private int _iGameDurationTime;
        /// <summary>
        /// Stored as int, unlike the long lStartGameTime in TGameStartTime; the wire type follows
        /// the C# type, so widening it would change what is written under tag 5.
        /// </summary>
        private int _iGameStartTime;
        private long _lOpenGameHost;
        private string _sTablePassword = string.Empty;
        private long _lSmallBlind;
        private long _lBigBlind;
        private int _iMaxPlayerNum;
        private int _iCurrPlayerNum;
        private string _sGroupName = string.Empty;

        public TGroupBoardInfo()
        {
        }

        public string strBoardId
        {
            get
            {
                return _strBoardId;
            }
            set
            {
                _strBoardId = value;
            }
        }

        public int iGroupId
        {
            get
            {
                return _iGroupId;
            }
            set
            {
                _iGroupId = value;
            }
        }

        public bool bGameOpen
        {
            get
            {
                return _bGameOpen;
            }
            set
            {
                _bGameOpen = value;
            }
        }

        public string sGameName
        {
            get
            {
                return _sGameName;
            }
            set
            {
                _sGameName = value;
            }
        }

        public int iGameDurationTime
        {
            get
            {
                return _iGameDurationTime;
            }
            set
            {
                _iGameDurationTime = value;
            }
        }

        public int iGameStartTime
        {
            get
            {
                return _iGameStartTime;
            }
            set
            {
                _iGameStartTime = value;
            }
        }

        public long lOpenGameHost
        {
            get
            {
                return _lOpenGameHost;
            }
            set
            {
                _lOpenGameHost = value;
            }
        }

        public string sTablePassword
        {
            get
            {
                return _sTablePassword;
            }
            set
            {
                _sTablePassword = value;
            }
        }

        public long lSmallBlind
        {
            get
            {
                return _lSmallBlind;
            }
            set
            {
                _lSmallBlind = value;
            }
        }

        public long lBigBlind
        {
            get
            {
                return _lBigBlind;
            }
            set
            {
                _lBigBlind = value;
            }
        }

        public int iMaxPlayerNum
        {
            get
            {
                return _iMaxPlayerNum;
            }
            set
            {
                _iMaxPlayerNum = value;
            }
        }

        public int iCurrPlayerNum
        {
            get
            {
                return _iCurrPlayerNum;
            }
            set
            {
                _iCurrPlayerNum = value;
            }
        }

        public string sGroupName
        {
            get
            {
                return _sGroupName;
            }
            set
            {
                _sGroupName = value;
            }
        }

        /// <summary>
        /// Every field is written in ascending tag order from 0 to 12; a new field appended here
        /// would take tag 13 and should be optional on read so records from older senders still
        /// decode.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(strBoardId, 0);
            _os.Write(iGroupId, 1);
            _os.Write(bGameOpen, 2);
            _os.Write(sGameName, 3);
            _os.Write(iGameDurationTime, 4);
            _os.Write(iGameStartTime, 5);
            _os.Write(lOpenGameHost, 6);
            _os.Write(sTablePassword, 7);
            _os.Write(lSmallBlind, 8);
            _os.Write(lBigBlind, 9);
            _os.Write(iMaxPlayerNum, 10);
            _os.Write(iCurrPlayerNum, 11);
            _os.Write(sGroupName, 12);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Only these first two reads pass true; a stream missing either tag is rejected even
            // if every other field is present.
            strBoardId = _is.Read(strBoardId, 0, true);
            iGroupId = _is.Read(iGroupId, 1, true);
            bGameOpen = _is.Read(bGameOpen, 2, false);
            sGameName = _is.Read(sGameName, 3, false);
            iGameDurationTime = _is.Read(iGameDurationTime, 4, false);
            iGameStartTime = _is.Read(iGameStartTime, 5, false);
            lOpenGameHost = _is.Read(lOpenGameHost, 6, false);
            sTablePassword = _is.Read(sTablePassword, 7, false);
            lSmallBlind = _is.Read(lSmallBlind, 8, false);
            lBigBlind = _is.Read(lBigBlind, 9, false);
            iMaxPlayerNum = _is.Read(iMaxPlayerNum, 10, false);
            iCurrPlayerNum = _is.Read(iCurrPlayerNum, 11, false);
            sGroupName = _is.Read(sGroupName, 12, false);
        }

        /// <summary>
        /// Display covers all thirteen fields in tag order, including sTablePassword, so the debug
        /// dump shows that value as stored.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(strBoardId, "strBoardId");
            _ds.Display(iGroupId, "iGroupId");
            _ds.Display(bGameOpen, "bGameOpen");
            _ds.Display(sGameName, "sGameName");
            _ds.Display(iGameDurationTime, "iGameDurationTime");
            _ds.Display(iGameStartTime, "iGameStartTime");
            _ds.Display(lOpenGameHost, "lOpenGameHost");
            _ds.Display(sTablePassword, "sTablePassword");
            _ds.Display(lSmallBlind, "lSmallBlind");
            _ds.Display(lBigBlind, "lBigBlind");
            _ds.Display(iMaxPlayerNum, "iMaxPlayerNum");
            _ds.Display(iCurrPlayerNum, "iCurrPlayerNum");
            _ds.Display(sGroupName, "sGroupName");
        }
    }

    /// <summary>
    /// Chat message with nine fields under tags 0 to 8, all optional on read, so any subset
    /// decodes.
    /// </summary>
    public sealed class TGroupChatMessage : JceStruct
    {
        private string _strChatMsgId = string.Empty;
        private long _lSenderUin;
        private int _iGroupID;
        private int _iMsgType;
        private long _lSendTime;
        private int _iValidity;
        private string _sMsgContent = string.Empty;
        /// <summary>
        /// These two strings have no initializer, so on a fresh instance they are null, unlike
        /// every other string in this record, which starts as string.Empty.
        /// </summary>
        private string _sSenderNickName;
        private string _sSenderFaceUrl;

        public TGroupChatMessage()
        {
        }

        public string strChatMsgId
        {
            get
            {
                return _strChatMsgId;
            }
            set
            {
                _strChatMsgId = value;
            }
        }

        public long lSenderUin
        {
            get
            {
                return _lSenderUin;
            }
            set
            {
                _lSenderUin = value;
            }
        }

        public int iGroupID
        {
            get
            {
                return _iGroupID;
            }
            set
            {
                _iGroupID = value;
            }
        }

        public int iMsgType
        {
            get
            {
                return _iMsgType;
            }
            set
            {
                _iMsgType = value;
            }
        }

        public long lSendTime
        {
            get
            {
                return _lSendTime;
            }
            set
            {
                _lSendTime = value;
            }
        }

        public int iValidity
        {
            get
            {
                return _iValidity;
            }
            set
            {
                _iValidity = value;
            }
        }

        public string sMsgContent
        {
            get
            {
                return _sMsgContent;
            }
            set
            {
                _sMsgContent = value;
            }
        }

        public string sSenderNickName
        {
            get
            {
                return _sSenderNickName;
            }
            set
            {
                _sSenderNickName = value;
            }
        }

        public string sSenderFaceUrl
        {
            get
            {
                return _sSenderFaceUrl;
            }
            set
            {
                _sSenderFaceUrl = value;
            }
        }

        /// <summary>
        /// All nine tags are written every time, including the two sender strings even when they
        /// have not been set.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(strChatMsgId, 0);
            _os.Write(lSenderUin, 1);
            _os.Write(iGroupID, 2);
            _os.Write(iMsgType, 3);
            _os.Write(lSendTime, 4);
            _os.Write(iValidity, 5);
            _os.Write(sMsgContent, 6);
            _os.Write(sSenderNickName, 7);
            _os.Write(sSenderFaceUrl, 8);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Every read passes false and hands in the field's current value, so absent tags leave
            // that value in place.
            strChatMsgId = _is.Read(strChatMsgId, 0, false);
            lSenderUin = _is.Read(lSenderUin, 1, false);
            iGroupID = _is.Read(iGroupID, 2, false);
            iMsgType = _is.Read(iMsgType, 3, false);
            lSendTime = _is.Read(lSendTime, 4, false);
            iValidity = _is.Read(iValidity, 5, false);
            sMsgContent = _is.Read(sMsgContent, 6, false);
            sSenderNickName = _is.Read(sSenderNickName, 7, false);
            sSenderFaceUrl = _is.Read(sSenderFaceUrl, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(strChatMsgId, "strChatMsgId");
            _ds.Display(lSenderUin, "lSenderUin");
            _ds.Display(iGroupID, "iGroupID");
            _ds.Display(iMsgType, "iMsgType");
            _ds.Display(lSendTime, "lSendTime");
            _ds.Display(iValidity, "iValidity");
            _ds.Display(sMsgContent, "sMsgContent");
            _ds.Display(sSenderNickName, "sSenderNickName");
            _ds.Display(sSenderFaceUrl, "sSenderFaceUrl");
        }
    }

    /// <summary>
    /// Extends the layout of TGroupApplyMemberProfile with position at tag 7 and lJoinTime at tag
    /// 8; tags 0 to 6 match that record field for field.
    /// </summary>
    public sealed class TGroupMemberProfile : JceStruct
    {
        private long _lUin;
        private string _strOpenId = string.Empty;
        private string _sNickName = string.Empty;
        private string _strFaceUrl = string.Empty;
        private int _iSex;
        private string _sProvice = string.Empty;
        private string _sCity = string.Empty;
        private int _position;
        private long _lJoinTime;

        public TGroupMemberProfile()
        {
        }

        public long lUin
        {
            get
            {
                return _lUin;
            }
            set
            {
                _lUin = value;
            }
        }

        public string strOpenId
        {
            get
            {
                return _strOpenId;
            }
            set
            {
                _strOpenId = value;
            }
        }

        public string sNickName
        {
            get
            {
                return _sNickName;
            }
            set
            {
                _sNickName = value;
            }
        }

        public string strFaceUrl
        {
            get
            {
                return _strFaceUrl;
            }
            set
            {
                _strFaceUrl = value;
            }
        }

        public int iSex
        {
            get
            {
                return _iSex;
            }
            set
            {
                _iSex = value;
            }
        }

        public string sProvice
        {
            get
            {
                return _sProvice;
            }
            set
            {
                _sProvice = value;
            }
        }

        public string sCity
        {
            get
            {
                return _sCity;
            }
            set
            {
                _sCity = value;
            }
        }

        public int position
        {
            get
            {
                return _position;
            }
            set
            {
                _position = value;
            }
        }

        public long lJoinTime
        {
            get
            {
                return _lJoinTime;
            }
            set
            {
                _lJoinTime = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lUin, 0);
            _os.Write(strOpenId, 1);
            _os.Write(sNickName, 2);
            _os.Write(strFaceUrl, 3);
            _os.Write(iSex, 4);
            _os.Write(sProvice, 5);
            _os.Write(sCity, 6);
            _os.Write(position, 7);
            _os.Write(lJoinTime, 8);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Tags 0 to 3 are required, 4 to 6 optional, tag 7 required again and tag 8 optional.
            lUin = _is.Read(lUin, 0, true);
            strOpenId = _is.Read(strOpenId, 1, true);
            sNickName = _is.Read(sNickName, 2, true);
            strFaceUrl = _is.Read(strFaceUrl, 3, true);
            iSex = _is.Read(iSex, 4, false);
            sProvice = _is.Read(sProvice, 5, false);
            sCity = _is.Read(sCity, 6, false);
            // Although the tags just before it are optional, position is required, so a stream
            // carrying tags 0 to 6 but missing tag 7 does not decode.
            position = _is.Read(position, 7, true);
            lJoinTime = _is.Read(lJoinTime, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(strOpenId, "strOpenId");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(strFaceUrl, "strFaceUrl");
            _ds.Display(iSex, "iSex");
            _ds.Display(sProvice, "sProvice");
            _ds.Display(sCity, "sCity");
            _ds.Display(position, "position");
            _ds.Display(lJoinTime, "lJoinTime");
        }
    }

    /// <summary>
    /// Group header (id, name, serialNum) plus a dictionary of message profiles keyed by long; all
    /// four tags are optional on read.
    /// </summary>
    public sealed class TGroupMessage : JceStruct
    {
        private int _iGroupId;
        private string _sGroupName = string.Empty;
        private int _serialNum;

        public TGroupMessage()
        {
        }

        public int iGroupId
        {
            get
            {
                return _iGroupId;
            }
            set
            {
                _iGroupId = value;
            }
        }

        public string sGroupName
        {
            get
            {
                return _sGroupName;
            }
            set
            {
                _sGroupName = value;
            }
        }

        public int serialNum
        {
            get
            {
                return _serialNum;
            }
            set
            {
                _serialNum = value;
            }
        }

        /// <summary>
        /// Starts null. Because it is a Dictionary, each long key maps to one TGroupMessageProfile,
        /// so two entries with the same key cannot both be held.
        /// </summary>
        public Dictionary<long, TGroupMessageProfile> msgLists { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iGroupId, 0);
            _os.Write(sGroupName, 1);
            _os.Write(serialNum, 2);
            _os.Write(msgLists, 3);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iGroupId = _is.Read(iGroupId, 0, false);
            sGroupName = _is.Read(sGroupName, 1, false);
            serialNum = _is.Read(serialNum, 2, false);
            // The cast restores the typed dictionary from Read's object result, with the current
            // dictionary passed as the fallback for an absent tag 3.
            msgLists = (Dictionary<long, TGroupMessageProfile>)_is.Read(msgLists, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iGroupId, "iGroupId");
            _ds.Display(sGroupName, "sGroupName");
            _ds.Display(serialNum, "serialNum");
            _ds.Display(msgLists, "msgLists");
        }
    }

    /// <summary>
    /// Per-message entry: type and lTime are required, while the bytes payload at tag 2 is optional
    /// and stays null on a fresh instance when absent.
    /// </summary>
    public sealed class TGroupMessageProfile : JceStruct
    {
        private int _type;
        private long _lTime;

        public TGroupMessageProfile()
        {
        }

        public int type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        public long lTime
        {
            get
            {
                return _lTime;
            }
            set
            {
                _lTime = value;
            }
        }

        /// <summary>
        /// Like the payload in TFindFriendAndGroupMsg, this is a List of byte with no initializer.
        /// </summary>
        public List<byte> bytes { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(type, 0);
            _os.Write(lTime, 1);
            _os.Write(bytes, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            type = _is.Read(type, 0, true);
            lTime = _is.Read(lTime, 1, true);
            bytes = (List<byte>)_is.Read(bytes, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(type, "type");
            _ds.Display(lTime, "lTime");
            _ds.Display(bytes, "bytes");
        }
    }

    /// <summary>
    /// Single required string under tag 0; it starts as string.Empty before any read.
    /// </summary>
    public sealed class TGroupMessageText : JceStruct
    {
        private string _strValue = string.Empty;

        public TGroupMessageText()
        {
        }

        public string strValue
        {
            get
            {
                return _strValue;
            }
            set
            {
                _strValue = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(strValue, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            strValue = _is.Read(strValue, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(strValue, "strValue");
        }
    }

    /// <summary>
    /// Group notification with nine fields under tags 0 to 8, all optional on read. IComparable
    /// lets a list of notifications be sorted by lMessageTime with the newest first.
    /// </summary>
    public sealed class TGroupNotify : JceStruct, IComparable
    {
        private long _lUin;
        private string _sNickName = string.Empty;
        private int _iGroupId;
        private string _sGroupName = string.Empty;
        private string _sApplyMsg = string.Empty;
        private long _lMessageTime;
        /// <summary>
        /// Unlike the other backing fields this one is public, so code may read or write it
        /// directly as well as through operate; both reach the same storage and tag 8.
        /// </summary>
        public short _nOperate;
        private string _strFaceUrl = string.Empty;

        public TGroupNotify()
        {
        }

        public long lUin
        {
            get
            {
                return _lUin;
            }
            set
            {
                _lUin = value;
            }
        }

        public string sNickName
        {
            get
            {
                return _sNickName;
            }
            set
            {
                _sNickName = value;
            }
        }

        public int iGroupId
        {
            get
            {
                return _iGroupId;
            }
            set
            {
                _iGroupId = value;
            }
        }

        public string sGroupName
        {
            get
            {
                return _sGroupName;
            }
            set
            {
                _sGroupName = value;
            }
        }

        public string sApplyMsg
        {
            get
            {
                return _sApplyMsg;
            }
            set
            {
                _sApplyMsg = value;
            }
        }

        public long lMessageTime
        {
            get
            {
                return _lMessageTime;
            }
            set
            {
                _lMessageTime = value;
            }
        }

        /// <summary>
        /// An int auto-property, not an enum, so it goes on the wire as an int at tag 6 and starts
        /// at 0.
        /// </summary>
        public int eGroupNotifyType { get; set; }

        public string strFaceUrl
        {
            get
            {
                return _strFaceUrl;
            }
            set
            {
                _strFaceUrl = value;
            }
        }

        /// <summary>
        /// Declared short, so tag 8 carries a short; the property and its public backing field
        /// share the value.
        /// </summary>
        public short operate
        {
            get
            {
                return _nOperate;
            }
            set
            {
                _nOperate = value;
            }
        }

        /// <summary>
        /// Write order follows tag numbers, which here differs from declaration order: strFaceUrl
        /// at tag 7 comes before operate at tag 8.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lUin, 0);
            _os.Write(sNickName, 1);
            _os.Write(iGroupId, 2);
            _os.Write(sGroupName, 3);
            _os.Write(sApplyMsg, 4);
            _os.Write(lMessageTime, 5);
            _os.Write(eGroupNotifyType, 6);
            _os.Write(strFaceUrl, 7);
            _os.Write(operate, 8);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            lUin = _is.Read(lUin, 0, false);
            sNickName = _is.Read(sNickName, 1, false);
            iGroupId = _is.Read(iGroupId, 2, false);
            sGroupName = _is.Read(sGroupName, 3, false);
            sApplyMsg = _is.Read(sApplyMsg, 4, false);
            lMessageTime = _is.Read(lMessageTime, 5, false);
            eGroupNotifyType = _is.Read(eGroupNotifyType, 6, false);
            strFaceUrl = _is.Read(strFaceUrl, 7, false);
            operate = _is.Read(operate, 8, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(iGroupId, "iGroupId");
            _ds.Display(sGroupName, "sGroupName");
            _ds.Display(sApplyMsg, "sApplyMsg");
            _ds.Display(lMessageTime, "lMessageTime");
            _ds.Display(eGroupNotifyType, "eGroupNotifyType");
            _ds.Display(strFaceUrl, "strFaceUrl");
            _ds.Display(operate, "operate");
        }

        /// <summary>
        /// Reverses the usual order so that larger lMessageTime sorts first. With this at 100 and
        /// obj at 200 the method returns 1, placing this after obj; with this at 300 it returns -1,
        /// placing it before. Equal times return 0, and since List.Sort is not stable, ties may
        /// come out in any order.
        /// </summary>
        public int CompareTo(object obj)
        {
            // The argument is cast with as, so a TGroupNotify compares by its lMessageTime; the
            // comparison reads only that field.
            TGroupNotify g = obj as TGroupNotify;
            if (g.lMessageTime > lMessageTime)
            {
                return 1;
            }
            else if (g.lMessageTime < lMessageTime)
            {
                return -1;
            }

            return 0;
        }
    }
}
