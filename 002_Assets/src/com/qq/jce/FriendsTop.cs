/*
 * Defines the tagged message structs for a friend-list request and its responses, plus the gift
 * and user-profile records carried with them. Each class keeps its fields behind plain properties
 * and implements the three JceStruct hooks. WriteTo emits each field under a fixed numeric tag,
 * ReadFrom pulls the same tags back out with a required or optional flag, and Display renders the
 * fields as labelled text through JceDisplayer. A peer matches fields by tag, not by property
 * order, so each field's tag must stay the same in WriteTo and ReadFrom. A tag must not be reused
 * for a different field.
 */
namespace FriendsTopProto
{
    using System.Collections.Generic;
    using System.Text;
    using Wup.Jce;

    /// <summary>
    /// Carries a result code, a list of friend records, a timestamp, a total count, a start index
    /// and a list of gift descriptions as tags 0 to 5. It matches TGetRichNewFriendListResp tag for
    /// tag except for the extra gift list at tag 5.
    /// </summary>
    public sealed class TGetRichFriendListResp : JceStruct
    {
        private int _eResult;

        public int eResult
        {
            get
            {
                return _eResult;
            }
            set
            {
                _eResult = value;
            }
        }

        /// <summary>
        /// Auto-property with no initializer, so it is null on a new instance until assigned or
        /// filled by ReadFrom.
        /// </summary>
        public List<TFriendRichInfo> vecFriendList { get; set; }

        private long _lTimeStamp;

        public long lTimeStamp
        {
            get
            {
                return _lTimeStamp;
            }
            set
            {
                _lTimeStamp = value;
            }
        }

        private int _iTotalFriendsNum;

        public int iTotalFriendsNum
        {
            get
            {
                return _iTotalFriendsNum;
            }
            set
            {
                _iTotalFriendsNum = value;
            }
        }

        private int _iBeginIdx;

        public int iBeginIdx
        {
            get
            {
                return _iBeginIdx;
            }
            set
            {
                _iBeginIdx = value;
            }
        }

        /// <summary>
        /// Read as optional at tag 5, so a message without it leaves whatever list the instance
        /// already held, which is null on a new instance.
        /// </summary>
        public List<TGiftSimpleDesc> vecGiftDesc { get; set; }

        /// <summary>
        /// Writes in ascending tag order 0 to 5. The lists are passed as object so the stream's
        /// general overload serializes them as collections.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(eResult, 0);
            _os.Write((object)vecFriendList, 1);
            _os.Write(lTimeStamp, 2);
            _os.Write(iTotalFriendsNum, 3);
            _os.Write(iBeginIdx, 4);
            _os.Write((object)vecGiftDesc, 5);
        }


        /// <summary>
        /// Reads back the same tags that WriteTo uses. Tags 0 to 3 are required, so the stream
        /// rejects a message missing any of them. Tags 4 and 5 are optional, and when one is absent
        /// the property keeps the value passed in as the fallback; for example, iBeginIdx stays 0
        /// on a new instance.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            eResult = _is.Read(eResult, 0, true);
            // The cast is needed because this Read overload returns object; the same pattern is
            // used for every list field below.
            vecFriendList = (List<TFriendRichInfo>)_is.Read(vecFriendList, 1, true);
            lTimeStamp = _is.Read(lTimeStamp, 2, true);
            iTotalFriendsNum = _is.Read(iTotalFriendsNum, 3, true);
            iBeginIdx = _is.Read(iBeginIdx, 4, false);
            vecGiftDesc = (List<TGiftSimpleDesc>)_is.Read(vecGiftDesc, 5, false);
        }

        /// <summary>
        /// Appends each field, labelled with its property name, to _os at nesting depth _level. The
        /// output is debug text only and does not affect the encoded bytes.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(eResult, "eResult");
            _ds.Display(vecFriendList, "vecFriendList");
            _ds.Display(lTimeStamp, "lTimeStamp");
            _ds.Display(iTotalFriendsNum, "iTotalFriendsNum");
            _ds.Display(iBeginIdx, "iBeginIdx");
            _ds.Display(vecGiftDesc, "vecGiftDesc");
        }
    }
    ;

    /// <summary>
    /// Request with a timestamp, start index, count and two strings at tags 0 to 4. Every field is
    /// required on read, so all five must be present in an encoding.
    /// </summary>
    public sealed class TGetRichNewFriendListReq : JceStruct
    {
        private long _lTimeStamp;

        public long lTimeStamp
        {
            get
            {
                return _lTimeStamp;
            }
            set
            {
                _lTimeStamp = value;
            }
        }

        private int _iBeginIdx;

        public int iBeginIdx
        {
            get
            {
                return _iBeginIdx;
            }
            set
            {
                _iBeginIdx = value;
            }
        }

        private int _iCount;

        public int iCount
        {
            get
            {
                return _iCount;
            }
            set
            {
                _iCount = value;
            }
        }

        /// <summary>
        /// Starts as an empty string so WriteTo writes a non-null value even when the caller never
        /// sets it; _sToken below follows the same rule.
        /// </summary>
        private string _sOpenId = string.Empty;

        public string sOpenId
        {
            get
            {
                return _sOpenId;
            }
            set
            {
                _sOpenId = value;
            }
        }

        private string _sToken = string.Empty;

        public string sToken
        {
            get
            {
                return _sToken;
            }
            set
            {
                _sToken = value;
            }
        }

        /// <summary>
        /// Every field here is a scalar or a string, so all writes use typed overloads and none
        /// needs the object cast.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lTimeStamp, 0);
            _os.Write(iBeginIdx, 1);
            _os.Write(iCount, 2);
            _os.Write(sOpenId, 3);
            _os.Write(sToken, 4);
        }


        /// <summary>
        /// All five tags are required, so a sender that omits any one of them, such as sToken at
        /// tag 4, makes this read fail rather than leave a default.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            lTimeStamp = _is.Read(lTimeStamp, 0, true);
            iBeginIdx = _is.Read(iBeginIdx, 1, true);
            iCount = _is.Read(iCount, 2, true);
            sOpenId = _is.Read(sOpenId, 3, true);
            sToken = _is.Read(sToken, 4, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lTimeStamp, "lTimeStamp");
            _ds.Display(iBeginIdx, "iBeginIdx");
            _ds.Display(iCount, "iCount");
            _ds.Display(sOpenId, "sOpenId");
            _ds.Display(sToken, "sToken");
        }
    }
    ;

    /// <summary>
    /// Same fields and tags as TGetRichFriendListResp for tags 0 to 4 but without the gift list.
    /// Because tag 5 is optional in that class, an encoding of this one can also be read into
    /// TGetRichFriendListResp.
    /// </summary>
    public sealed class TGetRichNewFriendListResp : JceStruct
    {
        private int _eResult;

        public int eResult
        {
            get
            {
                return _eResult;
            }
            set
            {
                _eResult = value;
            }
        }

        public List<TFriendRichInfo> vecFriendList { get; set; }

        private long _lTimeStamp;

        public long lTimeStamp
        {
            get
            {
                return _lTimeStamp;
            }
            set
            {
                _lTimeStamp = value;
            }
        }

        private int _iTotalFriendsNum;

        public int iTotalFriendsNum
        {
            get
            {
                return _iTotalFriendsNum;
            }
            set
            {
                _iTotalFriendsNum = value;
            }
        }

        private int _iBeginIdx;

        public int iBeginIdx
        {
            get
            {
                return _iBeginIdx;
            }
            set
            {
                _iBeginIdx = value;
            }
        }

        /// <summary>
        /// Five writes, tags 0 to 4, in the same order and with the same types as the first five in
        /// TGetRichFriendListResp.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(eResult, 0);
            _os.Write((object)vecFriendList, 1);
            _os.Write(lTimeStamp, 2);
            _os.Write(iTotalFriendsNum, 3);
            _os.Write(iBeginIdx, 4);
        }


        /// <summary>
        /// Tags 0 to 3 are required and tag 4 is optional. For a fresh object, a missing iBeginIdx
        /// reads as 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            eResult = _is.Read(eResult, 0, true);
            vecFriendList = (List<TFriendRichInfo>)_is.Read(vecFriendList, 1, true);
            lTimeStamp = _is.Read(lTimeStamp, 2, true);
            iTotalFriendsNum = _is.Read(iTotalFriendsNum, 3, true);
            iBeginIdx = _is.Read(iBeginIdx, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(eResult, "eResult");
            _ds.Display(vecFriendList, "vecFriendList");
            _ds.Display(lTimeStamp, "lTimeStamp");
            _ds.Display(iTotalFriendsNum, "iTotalFriendsNum");
            _ds.Display(iBeginIdx, "iBeginIdx");
        }
    }
    ;

    /// <summary>
    /// Pairs an item id with a count, both stored as 64-bit longs and both required on read.
    /// Instances are the elements of TGiftSimpleDesc.vecGiftItems.
    /// </summary>
    public sealed class TGiftItemInfo : JceStruct
    {
        private long _uiItemID;

        public long uiItemID
        {
            get
            {
                return _uiItemID;
            }
            set
            {
                _uiItemID = value;
            }
        }

        private long _lCount;

        public long lCount
        {
            get
            {
                return _lCount;
            }
            set
            {
                _lCount = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(uiItemID, 0);
            _os.Write(lCount, 1);
        }


        public override void ReadFrom(JceInputStream _is)
        {
            uiItemID = _is.Read(uiItemID, 0, true);
            lCount = _is.Read(lCount, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(uiItemID, "uiItemID");
            _ds.Display(lCount, "lCount");
        }
    }
    ;

    /// <summary>
    /// Groups gift items under one gift id. A list of these is what TGetRichFriendListResp carries
    /// at tag 5.
    /// </summary>
    public sealed class TGiftSimpleDesc : JceStruct
    {
        private long _lGiftID;

        public long lGiftID
        {
            get
            {
                return _lGiftID;
            }
            set
            {
                _lGiftID = value;
            }
        }

        public List<TGiftItemInfo> vecGiftItems { get; set; }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lGiftID, 0);
            _os.Write((object)vecGiftItems, 1);
        }


        /// <summary>
        /// Both tags are required, so an encoded gift with no item list at tag 1 is rejected. The
        /// list can still be empty, because it is present with zero elements.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            lGiftID = _is.Read(lGiftID, 0, true);
            vecGiftItems = (List<TGiftItemInfo>)_is.Read(vecGiftItems, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lGiftID, "lGiftID");
            _ds.Display(vecGiftItems, "vecGiftItems");
        }
    }
    ;

    /// <summary>
    /// Profile record with a numeric id at tag 0, then four strings and two ints. Tags 0 to 4 are
    /// required, while iQQVIPFlag and sSignature at tags 5 and 6 are optional. An encoding that
    /// stops at tag 4 still decodes into a new instance, leaving those two as 0 and an empty
    /// string.
    /// </summary>
    public sealed class TUserProfile : JceStruct
    {
        private long _lUin;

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

        private string _sOpenID = string.Empty;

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

        private string _sNickName = string.Empty;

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

        private string _sPicture = string.Empty;

        public string sPicture
        {
            get
            {
                return _sPicture;
            }
            set
            {
                _sPicture = value;
            }
        }

        private int _iSex;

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

        private int _iQQVIPFlag;

        public int iQQVIPFlag
        {
            get
            {
                return _iQQVIPFlag;
            }
            set
            {
                _iQQVIPFlag = value;
            }
        }

        private string _sSignature = string.Empty;

        public string sSignature
        {
            get
            {
                return _sSignature;
            }
            set
            {
                _sSignature = value;
            }
        }

        /// <summary>
        /// Writes all seven fields, including the two that ReadFrom treats as optional, so every
        /// encoding produced here has tags 0 to 6.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lUin, 0);
            _os.Write(sOpenID, 1);
            _os.Write(sNickName, 2);
            _os.Write(sPicture, 3);
            _os.Write(iSex, 4);
            _os.Write(iQQVIPFlag, 5);
            _os.Write(sSignature, 6);
        }


        public override void ReadFrom(JceInputStream _is)
        {
            lUin = _is.Read(lUin, 0, true);
            sOpenID = _is.Read(sOpenID, 1, true);
            sNickName = _is.Read(sNickName, 2, true);
            sPicture = _is.Read(sPicture, 3, true);
            iSex = _is.Read(iSex, 4, true);
            iQQVIPFlag = _is.Read(iQQVIPFlag, 5, false);
            sSignature = _is.Read(sSignature, 6, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(sOpenID, "sOpenID");
            _ds.Display(sNickName, "sNickName");
            _ds.Display(sPicture, "sPicture");
            _ds.Display(iSex, "iSex");
            _ds.Display(iQQVIPFlag, "iQQVIPFlag");
            _ds.Display(sSignature, "sSignature");
        }
    }
    ;


}
