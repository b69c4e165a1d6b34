/*
 * Full description of a single shop item, encoded in the Jce tagged format. It covers names and
 * texts, price fields, coin amounts, picture and icon, supported game IDs, client version bounds,
 * a validity window and purchase limits. WriteTo writes all 25 properties under consecutive tags 0
 * to 24, ReadFrom reads them back by the same tags, and Display prints them as named text in that
 * order. When decoding, every tag from 0 to 23 is required and only tag 24, sPicUrlInGame, is
 * optional. The class holds values only and applies no checks between them.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TGoodsInfo : JceStruct
    {
        long _uGoodsID;
        public long uGoodsID
        {
            get { return _uGoodsID; }
            set { _uGoodsID = value; }
        }

        int _iCategoryID;
        public int iCategoryID
        {
            get { return _iCategoryID; }
            set { _iCategoryID = value; }
        }

        int _iGoodsStatus;
        public int iGoodsStatus
        {
            get { return _iGoodsStatus; }
            set { _iGoodsStatus = value; }
        }

        /// <summary>
        /// Each string property starts as string.Empty, so text fields that are never set are
        /// written as empty strings rather than null.
        /// </summary>
        string _sGoodsName = string.Empty;
        public string sGoodsName
        {
            get { return _sGoodsName; }
            set { _sGoodsName = value; }
        }

        string _sGoodsDesc = string.Empty;
        public string sGoodsDesc
        {
            get { return _sGoodsDesc; }
            set { _sGoodsDesc = value; }
        }

        string _sGoodsDetail = string.Empty;
        public string sGoodsDetail
        {
            get { return _sGoodsDetail; }
            set { _sGoodsDetail = value; }
        }

        /// <summary>
        /// Declared long here, while TBuyGoodsRsp carries an int property of the same name, so
        /// copying a value from this one into that one needs an explicit cast.
        /// </summary>
        long _uItemCount;
        public long uItemCount
        {
            get { return _uItemCount; }
            set { _uItemCount = value; }
        }

        long _uPayID;
        public long uPayID
        {
            get { return _uPayID; }
            set { _uPayID = value; }
        }

        long _uPayCount;
        public long uPayCount
        {
            get { return _uPayCount; }
            set { _uPayCount = value; }
        }

        string _sPayName = string.Empty;
        public string sPayName
        {
            get { return _sPayName; }
            set { _sPayName = value; }
        }

        /// <summary>
        /// The three coin properties are independent values under tags 10, 11 and 12; nothing in
        /// this class sums or compares them.
        /// </summary>
        long _uGameCoin;
        public long uGameCoin
        {
            get { return _uGameCoin; }
            set { _uGameCoin = value; }
        }

        long _uGameCoinExtra;
        public long uGameCoinExtra
        {
            get { return _uGameCoinExtra; }
            set { _uGameCoinExtra = value; }
        }

        long _uGameCoinDaily;
        public long uGameCoinDaily
        {
            get { return _uGameCoinDaily; }
            set { _uGameCoinDaily = value; }
        }

        string _sGoodsPic = string.Empty;
        public string sGoodsPic
        {
            get { return _sGoodsPic; }
            set { _sGoodsPic = value; }
        }

        int _iGoodsIcon;
        public int iGoodsIcon
        {
            get { return _iGoodsIcon; }
            set { _iGoodsIcon = value; }
        }
        /// <summary>
        /// No initializer, so a new TGoodsInfo has a null list until one is assigned or ReadFrom
        /// fills tag 15.
        /// </summary>
        public List<int> vSupportGameIDs { get; set; }

        /// <summary>
        /// The minimum and maximum client versions are carried as plain numbers; this class does
        /// not compare them with any client version.
        /// </summary>
        long _uMinClientVer;
        public long uMinClientVer
        {
            get { return _uMinClientVer; }
            set { _uMinClientVer = value; }
        }

        long _uMaxClientVer;
        public long uMaxClientVer
        {
            get { return _uMaxClientVer; }
            set { _uMaxClientVer = value; }
        }

        /// <summary>
        /// The validity window is two raw long values, with no unit fixed here and no check that
        /// the begin value precedes the end value.
        /// </summary>
        long _lValidTimeBegin;
        public long lValidTimeBegin
        {
            get { return _lValidTimeBegin; }
            set { _lValidTimeBegin = value; }
        }

        long _lValidTimeEnd;
        public long lValidTimeEnd
        {
            get { return _lValidTimeEnd; }
            set { _lValidTimeEnd = value; }
        }

        /// <summary>
        /// The limit type and the two limit counts are stored as received, and no rule based on
        /// them is applied in this class.
        /// </summary>
        int _iLimitType;
        public int iLimitType
        {
            get { return _iLimitType; }
            set { _iLimitType = value; }
        }

        long _lLimitCount;
        public long lLimitCount
        {
            get { return _lLimitCount; }
            set { _lLimitCount = value; }
        }

        long _lUserLimitCount;
        public long lUserLimitCount
        {
            get { return _lUserLimitCount; }
            set { _lUserLimitCount = value; }
        }

        int _iDItemId;
        public int iDItemId
        {
            get { return _iDItemId; }
            set { _iDItemId = value; }
        }

        string _sPicUrlInGame = string.Empty;
        public string sPicUrlInGame
        {
            get { return _sPicUrlInGame; }
            set { _sPicUrlInGame = value; }
        }

        public TGoodsInfo()
        {
        }

        /// <summary>
        /// Tags run from 0 to 24 without gaps and must match ReadFrom one for one, because the
        /// reader finds each value by its tag. Renumbering an existing tag makes old and new
        /// encodings disagree.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(uGoodsID, 0);
            _os.Write(iCategoryID, 1);
            _os.Write(iGoodsStatus, 2);
            _os.Write(sGoodsName, 3);
            _os.Write(sGoodsDesc, 4);
            _os.Write(sGoodsDetail, 5);
            _os.Write(uItemCount, 6);
            _os.Write(uPayID, 7);
            _os.Write(uPayCount, 8);
            _os.Write(sPayName, 9);
            _os.Write(uGameCoin, 10);
            _os.Write(uGameCoinExtra, 11);
            _os.Write(uGameCoinDaily, 12);
            _os.Write(sGoodsPic, 13);
            _os.Write(iGoodsIcon, 14);
            // The object cast routes the list through the generic Write overload rather than a
            // scalar one.
            _os.Write((object)vSupportGameIDs, 15);
            _os.Write(uMinClientVer, 16);
            _os.Write(uMaxClientVer, 17);
            _os.Write(lValidTimeBegin, 18);
            _os.Write(lValidTimeEnd, 19);
            _os.Write(iLimitType, 20);
            _os.Write(lLimitCount, 21);
            _os.Write(lUserLimitCount, 22);
            _os.Write(iDItemId, 23);
            _os.Write(sPicUrlInGame, 24);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            uGoodsID = _is.Read(uGoodsID, 0, true);
            iCategoryID = _is.Read(iCategoryID, 1, true);
            iGoodsStatus = _is.Read(iGoodsStatus, 2, true);
            sGoodsName = _is.Read(sGoodsName, 3, true);
            sGoodsDesc = _is.Read(sGoodsDesc, 4, true);
            sGoodsDetail = _is.Read(sGoodsDetail, 5, true);
            uItemCount = _is.Read(uItemCount, 6, true);
            uPayID = _is.Read(uPayID, 7, true);
            uPayCount = _is.Read(uPayCount, 8, true);
            sPayName = _is.Read(sPayName, 9, true);
            uGameCoin = _is.Read(uGameCoin, 10, true);
            uGameCoinExtra = _is.Read(uGameCoinExtra, 11, true);
            uGameCoinDaily = _is.Read(uGameCoinDaily, 12, true);
            sGoodsPic = _is.Read(sGoodsPic, 13, true);
            iGoodsIcon = _is.Read(iGoodsIcon, 14, true);
            // The reader's result is cast to List<int>, so any other runtime type at tag 15 raises
            // InvalidCastException here.
            vSupportGameIDs = (List<int>)_is.Read(vSupportGameIDs, 15, true);
            uMinClientVer = _is.Read(uMinClientVer, 16, true);
            uMaxClientVer = _is.Read(uMaxClientVer, 17, true);
            lValidTimeBegin = _is.Read(lValidTimeBegin, 18, true);
            lValidTimeEnd = _is.Read(lValidTimeEnd, 19, true);
            iLimitType = _is.Read(iLimitType, 20, true);
            lLimitCount = _is.Read(lLimitCount, 21, true);
            lUserLimitCount = _is.Read(lUserLimitCount, 22, true);
            iDItemId = _is.Read(iDItemId, 23, true);
            // Only this last tag is read with required set to false, and the current value is the
            // fallback. On a new instance, data without tag 24 therefore leaves sPicUrlInGame as
            // an empty string.
            sPicUrlInGame = _is.Read(sPicUrlInGame, 24, false);
        }
        /// <summary>
        /// Prints the properties in tag order, with labels that match the property names, passing
        /// _level on to JceDisplayer.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(uGoodsID, "uGoodsID");
            _ds.Display(iCategoryID, "iCategoryID");
            _ds.Display(iGoodsStatus, "iGoodsStatus");
            _ds.Display(sGoodsName, "sGoodsName");
            _ds.Display(sGoodsDesc, "sGoodsDesc");
            _ds.Display(sGoodsDetail, "sGoodsDetail");
            _ds.Display(uItemCount, "uItemCount");
            _ds.Display(uPayID, "uPayID");
            _ds.Display(uPayCount, "uPayCount");
            _ds.Display(sPayName, "sPayName");
            _ds.Display(uGameCoin, "uGameCoin");
            _ds.Display(uGameCoinExtra, "uGameCoinExtra");
            _ds.Display(uGameCoinDaily, "uGameCoinDaily");
            _ds.Display(sGoodsPic, "sGoodsPic");
            _ds.Display(iGoodsIcon, "iGoodsIcon");
            _ds.Display(vSupportGameIDs, "vSupportGameIDs");
            _ds.Display(uMinClientVer, "uMinClientVer");
            _ds.Display(uMaxClientVer, "uMaxClientVer");
            _ds.Display(lValidTimeBegin, "lValidTimeBegin");
            _ds.Display(lValidTimeEnd, "lValidTimeEnd");
            _ds.Display(iLimitType, "iLimitType");
            _ds.Display(lLimitCount, "lLimitCount");
            _ds.Display(lUserLimitCount, "lUserLimitCount");
            _ds.Display(iDItemId, "iDItemId");
            _ds.Display(sPicUrlInGame, "sPicUrlInGame");
        }
    }
}
