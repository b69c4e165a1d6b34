/*
 * Defines the tagged message structs for requesting an activity list, returning it, pushing an
 * activity notice and requesting game messages, together with small action payload records. Every
 * class follows one pattern: properties backed by private fields, WriteTo writing each field under
 * a fixed tag in ascending order, ReadFrom reading the same tags with a required or optional flag,
 * and Display producing labelled debug text. Several records hold byte lists (vecActExtData,
 * vecData, vecPopExtData) that these classes pass through without interpreting. Peers match fields
 * by tag, so a field's tag must stay the same in both methods. A new field can only go under a
 * fresh tag read as optional, or existing encodings stop decoding.
 */
namespace MiniGame
{
    using System.Collections.Generic;
    using System.Text;
    using Wup.Jce;

    /// <summary>
    /// Four ints at tags 0 to 3. The first three are required on read and iModeId is optional, so a
    /// three-field encoding decodes with iModeId kept at its prior value, 0 for a new instance.
    /// </summary>
    public sealed class TActivityActionEnterGameZone : JceStruct
    {
        private int _iGameId;

        public int iGameId
        {
            get
            {
                return _iGameId;
            }
            set
            {
                _iGameId = value;
            }
        }

        private int _iZoneId;

        public int iZoneId
        {
            get
            {
                return _iZoneId;
            }
            set
            {
                _iZoneId = value;
            }
        }

        private int _iActId;

        public int iActId
        {
            get
            {
                return _iActId;
            }
            set
            {
                _iActId = value;
            }
        }

        private int _iModeId;

        public int iModeId
        {
            get
            {
                return _iModeId;
            }
            set
            {
                _iModeId = value;
            }
        }

        /// <summary>
        /// Writes all four ints, including the optional iModeId, so an encoding from this method
        /// always carries tag 3.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iGameId, 0);
            _os.Write(iZoneId, 1);
            _os.Write(iActId, 2);
            _os.Write(iModeId, 3);
        }


        public override void ReadFrom(JceInputStream _is)
        {
            iGameId = _is.Read(iGameId, 0, true);
            iZoneId = _is.Read(iZoneId, 1, true);
            iActId = _is.Read(iActId, 2, true);
            iModeId = _is.Read(iModeId, 3, false);
        }

        /// <summary>
        /// Each label string is independent of the tag, so renaming a label changes only this debug
        /// text and not the encoding.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iGameId, "iGameId");
            _ds.Display(iZoneId, "iZoneId");
            _ds.Display(iActId, "iActId");
            _ds.Display(iModeId, "iModeId");
        }
    }
    ;

    /// <summary>
    /// Holds two strings, the first required and the second optional. It has the same tags and
    /// types as TActivityActionOpenNewPage, so an encoding of either decodes into the other.
    /// </summary>
    public sealed class TActivityActionJumpMp : JceStruct
    {
        private string _sOpenUrl = string.Empty;

        public string sOpenUrl
        {
            get
            {
                return _sOpenUrl;
            }
            set
            {
                _sOpenUrl = value;
            }
        }

        private string _sOpenMode = string.Empty;

        public string sOpenMode
        {
            get
            {
                return _sOpenMode;
            }
            set
            {
                _sOpenMode = value;
            }
        }

        /// <summary>
        /// sOpenMode is written even when it is an empty string, while ReadFrom treats it as
        /// optional. A reader therefore accepts encodings both with and without tag 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sOpenUrl, 0);
            _os.Write(sOpenMode, 1);
        }


        public override void ReadFrom(JceInputStream _is)
        {
            sOpenUrl = _is.Read(sOpenUrl, 0, true);
            sOpenMode = _is.Read(sOpenMode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sOpenUrl, "sOpenUrl");
            _ds.Display(sOpenMode, "sOpenMode");
        }
    }
    ;

    /// <summary>
    /// A separate type with the same two fields as TActivityActionJumpMp. Changing tags or types
    /// here does not change that class, and the two encodings then stop being interchangeable.
    /// </summary>
    public sealed class TActivityActionOpenNewPage : JceStruct
    {
        private string _sOpenUrl = string.Empty;

        public string sOpenUrl
        {
            get
            {
                return _sOpenUrl;
            }
            set
            {
                _sOpenUrl = value;
            }
        }

        private string _sOpenMode = string.Empty;

        public string sOpenMode
        {
            get
            {
                return _sOpenMode;
            }
            set
            {
                _sOpenMode = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sOpenUrl, 0);
            _os.Write(sOpenMode, 1);
        }


        /// <summary>
        /// A missing tag 1 leaves sOpenMode at its initial empty string on a new instance, the same
        /// fallback as in TActivityActionJumpMp.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            sOpenUrl = _is.Read(sOpenUrl, 0, true);
            sOpenMode = _is.Read(sOpenMode, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sOpenUrl, "sOpenUrl");
            _ds.Display(sOpenMode, "sOpenMode");
        }
    }
    ;

    /// <summary>
    /// Wraps a single int at tag 0, required on read. An encoding without tag 0 fails to decode.
    /// </summary>
    public sealed class TActivityActionOpenShopDirect : JceStruct
    {
        private int _iItemId;

        public int iItemId
        {
            get
            {
                return _iItemId;
            }
            set
            {
                _iItemId = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iItemId, 0);
        }


        public override void ReadFrom(JceInputStream _is)
        {
            iItemId = _is.Read(iItemId, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iItemId, "iItemId");
        }
    }
    ;

    /// <summary>
    /// Largest record here: fourteen fields at tags 0 to 13, of which tags 0 to 9 are required and
    /// tags 10 to 13 optional. TActivityListRsp carries a list of these, so these rules apply to
    /// each element of that list.
    /// </summary>
    public sealed class TActivityInfo : JceStruct
    {
        private int _iActId;

        public int iActId
        {
            get
            {
                return _iActId;
            }
            set
            {
                _iActId = value;
            }
        }

        private string _sActTitle = string.Empty;

        public string sActTitle
        {
            get
            {
                return _sActTitle;
            }
            set
            {
                _sActTitle = value;
            }
        }

        private string _sActPic = string.Empty;

        public string sActPic
        {
            get
            {
                return _sActPic;
            }
            set
            {
                _sActPic = value;
            }
        }

        private string _sActContent = string.Empty;

        public string sActContent
        {
            get
            {
                return _sActContent;
            }
            set
            {
                _sActContent = value;
            }
        }

        /// <summary>
        /// The display, begin and end times are plain ints whose unit these classes do not define.
        /// Nothing here checks that iActBeginTime precedes iActEndTime.
        /// </summary>
        private int _iActDisplayTime;

        public int iActDisplayTime
        {
            get
            {
                return _iActDisplayTime;
            }
            set
            {
                _iActDisplayTime = value;
            }
        }

        private int _iActBeginTime;

        public int iActBeginTime
        {
            get
            {
                return _iActBeginTime;
            }
            set
            {
                _iActBeginTime = value;
            }
        }

        private int _iActEndTime;

        public int iActEndTime
        {
            get
            {
                return _iActEndTime;
            }
            set
            {
                _iActEndTime = value;
            }
        }

        private int _iActActionType;

        public int iActActionType
        {
            get
            {
                return _iActActionType;
            }
            set
            {
                _iActActionType = value;
            }
        }

        /// <summary>
        /// Bytes kept as a List&lt;byte&gt; and not decoded by this class. Because ReadFrom
        /// requires tag 8, a sender must write this list even when it is empty. It is null on a new
        /// instance until set or read.
        /// </summary>
        public List<byte> vecActExtData { get; set; }

        private int _iActFlag;

        public int iActFlag
        {
            get
            {
                return _iActFlag;
            }
            set
            {
                _iActFlag = value;
            }
        }

        private string _sActIcon = string.Empty;

        public string sActIcon
        {
            get
            {
                return _sActIcon;
            }
            set
            {
                _sActIcon = value;
            }
        }

        private int _iActMark;

        public int iActMark
        {
            get
            {
                return _iActMark;
            }
            set
            {
                _iActMark = value;
            }
        }

        private string _sBannerPicUrl = string.Empty;

        public string sBannerPicUrl
        {
            get
            {
                return _sBannerPicUrl;
            }
            set
            {
                _sBannerPicUrl = value;
            }
        }

        private int _iActCategory;

        public int iActCategory
        {
            get
            {
                return _iActCategory;
            }
            set
            {
                _iActCategory = value;
            }
        }

        /// <summary>
        /// Writes tags 0 through 13 in order. vecActExtData is the only field without a non-null
        /// default; every other field is a value type or a string initialized to empty.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iActId, 0);
            _os.Write(sActTitle, 1);
            _os.Write(sActPic, 2);
            _os.Write(sActContent, 3);
            _os.Write(iActDisplayTime, 4);
            _os.Write(iActBeginTime, 5);
            _os.Write(iActEndTime, 6);
            _os.Write(iActActionType, 7);
            _os.Write((object)vecActExtData, 8);
            _os.Write(iActFlag, 9);
            _os.Write(sActIcon, 10);
            _os.Write(iActMark, 11);
            _os.Write(sBannerPicUrl, 12);
            _os.Write(iActCategory, 13);
        }


        /// <summary>
        /// Required reads stop at tag 9, and tags 10 to 13 fall back to the current values when
        /// absent. For example, decoding a ten-field encoding into a new instance leaves sActIcon
        /// and sBannerPicUrl empty and iActMark and iActCategory at 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iActId = _is.Read(iActId, 0, true);
            sActTitle = _is.Read(sActTitle, 1, true);
            sActPic = _is.Read(sActPic, 2, true);
            sActContent = _is.Read(sActContent, 3, true);
            iActDisplayTime = _is.Read(iActDisplayTime, 4, true);
            iActBeginTime = _is.Read(iActBeginTime, 5, true);
            iActEndTime = _is.Read(iActEndTime, 6, true);
            iActActionType = _is.Read(iActActionType, 7, true);
            vecActExtData = (List<byte>)_is.Read(vecActExtData, 8, true);
            iActFlag = _is.Read(iActFlag, 9, true);
            sActIcon = _is.Read(sActIcon, 10, false);
            iActMark = _is.Read(iActMark, 11, false);
            sBannerPicUrl = _is.Read(sBannerPicUrl, 12, false);
            iActCategory = _is.Read(iActCategory, 13, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iActId, "iActId");
            _ds.Display(sActTitle, "sActTitle");
            _ds.Display(sActPic, "sActPic");
            _ds.Display(sActContent, "sActContent");
            _ds.Display(iActDisplayTime, "iActDisplayTime");
            _ds.Display(iActBeginTime, "iActBeginTime");
            _ds.Display(iActEndTime, "iActEndTime");
            _ds.Display(iActActionType, "iActActionType");
            _ds.Display(vecActExtData, "vecActExtData");
            _ds.Display(iActFlag, "iActFlag");
            _ds.Display(sActIcon, "sActIcon");
            _ds.Display(iActMark, "iActMark");
            _ds.Display(sBannerPicUrl, "sBannerPicUrl");
            _ds.Display(iActCategory, "iActCategory");
        }
    }
    ;

    /// <summary>
    /// Request whose iUin, iGameId, sChannel and iTimeStamp at tags 0 to 3 are required on read,
    /// while iVer and strMD5 at tags 4 and 5 are optional. iUin is a 32-bit int here.
    /// </summary>
    public sealed class TActivityListReq : JceStruct
    {
        private int _iUin;

        public int iUin
        {
            get
            {
                return _iUin;
            }
            set
            {
                _iUin = value;
            }
        }

        private int _iGameId;

        public int iGameId
        {
            get
            {
                return _iGameId;
            }
            set
            {
                _iGameId = value;
            }
        }

        private string _sChannel = string.Empty;

        public string sChannel
        {
            get
            {
                return _sChannel;
            }
            set
            {
                _sChannel = value;
            }
        }

        private int _iTimeStamp;

        public int iTimeStamp
        {
            get
            {
                return _iTimeStamp;
            }
            set
            {
                _iTimeStamp = value;
            }
        }

        private int _iVer;

        public int iVer
        {
            get
            {
                return _iVer;
            }
            set
            {
                _iVer = value;
            }
        }

        /// <summary>
        /// strMD5 is an ordinary string; this class computes nothing from it and writes whatever
        /// the caller set, empty by default.
        /// </summary>
        private string _strMD5 = string.Empty;

        public string strMD5
        {
            get
            {
                return _strMD5;
            }
            set
            {
                _strMD5 = value;
            }
        }

        /// <summary>
        /// All six fields are written even though the last two are read as optional, so an encoding
        /// from here always has tags 0 to 5.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iUin, 0);
            _os.Write(iGameId, 1);
            _os.Write(sChannel, 2);
            _os.Write(iTimeStamp, 3);
            _os.Write(iVer, 4);
            _os.Write(strMD5, 5);
        }


        public override void ReadFrom(JceInputStream _is)
        {
            iUin = _is.Read(iUin, 0, true);
            iGameId = _is.Read(iGameId, 1, true);
            sChannel = _is.Read(sChannel, 2, true);
            iTimeStamp = _is.Read(iTimeStamp, 3, true);
            iVer = _is.Read(iVer, 4, false);
            strMD5 = _is.Read(strMD5, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iUin, "iUin");
            _ds.Display(iGameId, "iGameId");
            _ds.Display(sChannel, "sChannel");
            _ds.Display(iTimeStamp, "iTimeStamp");
            _ds.Display(iVer, "iVer");
            _ds.Display(strMD5, "strMD5");
        }
    }
    ;

    /// <summary>
    /// Response with a result code, a list of TActivityInfo, two int times and a string at tags 0
    /// to 4. Unlike in the request, every tag is required on read, including strMD5.
    /// </summary>
    public sealed class TActivityListRsp : JceStruct
    {
        private int _iResultId;

        public int iResultId
        {
            get
            {
                return _iResultId;
            }
            set
            {
                _iResultId = value;
            }
        }

        public List<TActivityInfo> vecActList { get; set; }

        private int _iTimeStamp;

        public int iTimeStamp
        {
            get
            {
                return _iTimeStamp;
            }
            set
            {
                _iTimeStamp = value;
            }
        }

        private int _iServerTime;

        public int iServerTime
        {
            get
            {
                return _iServerTime;
            }
            set
            {
                _iServerTime = value;
            }
        }

        private string _strMD5 = string.Empty;

        public string strMD5
        {
            get
            {
                return _strMD5;
            }
            set
            {
                _strMD5 = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iResultId, 0);
            _os.Write((object)vecActList, 1);
            _os.Write(iTimeStamp, 2);
            _os.Write(iServerTime, 3);
            _os.Write(strMD5, 4);
        }


        /// <summary>
        /// vecActList decodes each element through TActivityInfo.ReadFrom, so that class's required
        /// tags 0 to 9 apply to every element as well.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iResultId = _is.Read(iResultId, 0, true);
            vecActList = (List<TActivityInfo>)_is.Read(vecActList, 1, true);
            iTimeStamp = _is.Read(iTimeStamp, 2, true);
            iServerTime = _is.Read(iServerTime, 3, true);
            strMD5 = _is.Read(strMD5, 4, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iResultId, "iResultId");
            _ds.Display(vecActList, "vecActList");
            _ds.Display(iTimeStamp, "iTimeStamp");
            _ds.Display(iServerTime, "iServerTime");
            _ds.Display(strMD5, "strMD5");
        }
    }
    ;

    /// <summary>
    /// Two fields, iActId at tag 0 and strMsg at tag 1, both required on read and both always
    /// written.
    /// </summary>
    public sealed class TActivityPushNotify : JceStruct
    {
        private int _iActId;

        public int iActId
        {
            get
            {
                return _iActId;
            }
            set
            {
                _iActId = value;
            }
        }

        private string _strMsg = string.Empty;

        public string strMsg
        {
            get
            {
                return _strMsg;
            }
            set
            {
                _strMsg = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iActId, 0);
            _os.Write(strMsg, 1);
        }


        public override void ReadFrom(JceInputStream _is)
        {
            iActId = _is.Read(iActId, 0, true);
            strMsg = _is.Read(strMsg, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iActId, "iActId");
            _ds.Display(strMsg, "strMsg");
        }
    }
    ;

    /// <summary>
    /// Pairs a 16-bit command id with a byte list. Both are required on read, and because sCmdID is
    /// a short it only holds values from -32768 to 32767.
    /// </summary>
    public sealed class TGameMsgAction : JceStruct
    {
        private short _sCmdID;

        public short sCmdID
        {
            get
            {
                return _sCmdID;
            }
            set
            {
                _sCmdID = value;
            }
        }

        /// <summary>
        /// Bytes passed through unchanged and not interpreted by this class; null on a new instance
        /// until set or read.
        /// </summary>
        public List<byte> vecData { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(sCmdID, 0);
            _os.Write((object)vecData, 1);
        }


        /// <summary>
        /// Reads sCmdID with the short overload because the property is a short. Tag 1 is required,
        /// so an encoding without the byte list fails to decode.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            sCmdID = _is.Read(sCmdID, 0, true);
            vecData = (List<byte>)_is.Read(vecData, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(sCmdID, "sCmdID");
            _ds.Display(vecData, "vecData");
        }
    }
    ;

    /// <summary>
    /// Eight fields at tags 0 to 7. Tags 0 to 4 are required, while sMsgPic, iMsgActionType and
    /// vecPopExtData at tags 5 to 7 are optional. vecPopExtData holds bytes that this class does
    /// not decode.
    /// </summary>
    public sealed class TGameMsgInfo : JceStruct
    {
        private int _iMsgType;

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

        private int _iMsgShowType;

        public int iMsgShowType
        {
            get
            {
                return _iMsgShowType;
            }
            set
            {
                _iMsgShowType = value;
            }
        }

        private string _sMsgTitle = string.Empty;

        public string sMsgTitle
        {
            get
            {
                return _sMsgTitle;
            }
            set
            {
                _sMsgTitle = value;
            }
        }

        private string _sMsgContent = string.Empty;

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

        private int _iTimeStamp;

        public int iTimeStamp
        {
            get
            {
                return _iTimeStamp;
            }
            set
            {
                _iTimeStamp = value;
            }
        }

        private string _sMsgPic = string.Empty;

        public string sMsgPic
        {
            get
            {
                return _sMsgPic;
            }
            set
            {
                _sMsgPic = value;
            }
        }

        private int _iMsgActionType;

        public int iMsgActionType
        {
            get
            {
                return _iMsgActionType;
            }
            set
            {
                _iMsgActionType = value;
            }
        }

        public List<byte> vecPopExtData { get; set; }

        /// <summary>
        /// Writes all eight fields in tag order. vecPopExtData goes through the object overload
        /// like the other list fields.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iMsgType, 0);
            _os.Write(iMsgShowType, 1);
            _os.Write(sMsgTitle, 2);
            _os.Write(sMsgContent, 3);
            _os.Write(iTimeStamp, 4);
            _os.Write(sMsgPic, 5);
            _os.Write(iMsgActionType, 6);
            _os.Write((object)vecPopExtData, 7);
        }


        /// <summary>
        /// A five-field encoding read into a new instance leaves sMsgPic empty, iMsgActionType 0
        /// and vecPopExtData null, since optional reads keep the value passed in.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iMsgType = _is.Read(iMsgType, 0, true);
            iMsgShowType = _is.Read(iMsgShowType, 1, true);
            sMsgTitle = _is.Read(sMsgTitle, 2, true);
            sMsgContent = _is.Read(sMsgContent, 3, true);
            iTimeStamp = _is.Read(iTimeStamp, 4, true);
            sMsgPic = _is.Read(sMsgPic, 5, false);
            iMsgActionType = _is.Read(iMsgActionType, 6, false);
            vecPopExtData = (List<byte>)_is.Read(vecPopExtData, 7, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iMsgType, "iMsgType");
            _ds.Display(iMsgShowType, "iMsgShowType");
            _ds.Display(sMsgTitle, "sMsgTitle");
            _ds.Display(sMsgContent, "sMsgContent");
            _ds.Display(iTimeStamp, "iTimeStamp");
            _ds.Display(sMsgPic, "sMsgPic");
            _ds.Display(iMsgActionType, "iMsgActionType");
            _ds.Display(vecPopExtData, "vecPopExtData");
        }
    }
    ;

    /// <summary>
    /// iUin, iGameId and iTimeStamp at tags 0 to 2 are required, and iVer at tag 3 is optional.
    /// iTimeStamp sits at tag 2 here but at tag 3 in TActivityListReq, so the two request encodings
    /// are not interchangeable.
    /// </summary>
    public sealed class TGameMsgListReq : JceStruct
    {
        private int _iUin;

        public int iUin
        {
            get
            {
                return _iUin;
            }
            set
            {
                _iUin = value;
            }
        }

        private int _iGameId;

        public int iGameId
        {
            get
            {
                return _iGameId;
            }
            set
            {
                _iGameId = value;
            }
        }

        private int _iTimeStamp;

        public int iTimeStamp
        {
            get
            {
                return _iTimeStamp;
            }
            set
            {
                _iTimeStamp = value;
            }
        }

        private int _iVer;

        public int iVer
        {
            get
            {
                return _iVer;
            }
            set
            {
                _iVer = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iUin, 0);
            _os.Write(iGameId, 1);
            _os.Write(iTimeStamp, 2);
            _os.Write(iVer, 3);
        }


        /// <summary>
        /// Only tag 3 is optional; on a new instance a missing iVer reads as 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            iUin = _is.Read(iUin, 0, true);
            iGameId = _is.Read(iGameId, 1, true);
            iTimeStamp = _is.Read(iTimeStamp, 2, true);
            iVer = _is.Read(iVer, 3, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iUin, "iUin");
            _ds.Display(iGameId, "iGameId");
            _ds.Display(iTimeStamp, "iTimeStamp");
            _ds.Display(iVer, "iVer");
        }
    }
    ;
}
