/*
 * One goods entry inside a TSaleGoodsCategory, encoded under Jce tags 0 to 17. It holds IDs, names
 * and texts, price fields, coin amounts, a picture URL, an icon, a remaining-time value, a private
 * byte list and an in-game picture URL. Unlike TGoodsInfo, only tags 0 to 3 (goods ID, game ID,
 * category ID and name) are required when decoding, and every later tag is optional. WriteTo and
 * Display cover all eighteen properties in tag order.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TSaleGoodsInfo : JceStruct
    {
        long _uGoodsID;
        public long uGoodsID
        {
            get { return _uGoodsID; }
            set { _uGoodsID = value; }
        }

        /// <summary>
        /// Unlike TGoodsInfo, this entry carries a single game ID rather than a list of supported
        /// game IDs.
        /// </summary>
        int _iGameID;
        public int iGameID
        {
            get { return _iGameID; }
            set { _iGameID = value; }
        }

        int _iCategoryID;
        public int iCategoryID
        {
            get { return _iCategoryID; }
            set { _iCategoryID = value; }
        }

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

        /// <summary>
        /// Occupies tag 12, the same slot TGoodsInfo uses for uGameCoinDaily. The two are separate
        /// types, and this class has no conversion to or from TGoodsInfo.
        /// </summary>
        long _uDailyAwardCoin;
        public long uDailyAwardCoin
        {
            get { return _uDailyAwardCoin; }
            set { _uDailyAwardCoin = value; }
        }

        string _sPicUrl = string.Empty;
        public string sPicUrl
        {
            get { return _sPicUrl; }
            set { _sPicUrl = value; }
        }

        int _iGoodsIcon;
        public int iGoodsIcon
        {
            get { return _iGoodsIcon; }
            set { _iGoodsIcon = value; }
        }

        /// <summary>
        /// Stored as a raw long with no unit fixed in this class, and nothing here counts it down.
        /// </summary>
        long _uGoodsLeftTime;
        public long uGoodsLeftTime
        {
            get { return _uGoodsLeftTime; }
            set { _uGoodsLeftTime = value; }
        }

        /// <summary>
        /// Byte list written under tag 16 and not interpreted in this class. It is null on a new
        /// instance until assigned or decoded.
        /// </summary>
        public List<byte> vPrivate { get; set; }

        string _sPicUrlInGame = string.Empty;
        public string sPicUrlInGame
        {
            get { return _sPicUrlInGame; }
            set { _sPicUrlInGame = value; }
        }

        public TSaleGoodsInfo()
        {
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Each tag must match the one used in ReadFrom. TSaleGoodsInfo and TGoodsInfo number
            // their fields differently; for example, sPicUrlInGame is tag 17 here and tag 24
            // there, so the two encodings are not interchangeable.
            _os.Write(uGoodsID, 0);
            _os.Write(iGameID, 1);
            _os.Write(iCategoryID, 2);
            _os.Write(sGoodsName, 3);
            _os.Write(sGoodsDesc, 4);
            _os.Write(sGoodsDetail, 5);
            _os.Write(uItemCount, 6);
            _os.Write(uPayID, 7);
            _os.Write(uPayCount, 8);
            _os.Write(sPayName, 9);
            _os.Write(uGameCoin, 10);
            _os.Write(uGameCoinExtra, 11);
            _os.Write(uDailyAwardCoin, 12);
            _os.Write(sPicUrl, 13);
            _os.Write(iGoodsIcon, 14);
            _os.Write(uGoodsLeftTime, 15);
            // The object cast routes the byte list through the generic Write overload.
            _os.Write((object)vPrivate, 16);
            _os.Write(sPicUrlInGame, 17);
        }

        /// <summary>
        /// Tags 4 to 17 are optional, and each Read receives the current value as its fallback. On
        /// a new instance, a stream carrying only tags 0 to 3 therefore yields empty strings, zero
        /// numbers and a null vPrivate.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            uGoodsID = _is.Read(uGoodsID, 0, true);
            iGameID = _is.Read(iGameID, 1, true);
            iCategoryID = _is.Read(iCategoryID, 2, true);
            sGoodsName = _is.Read(sGoodsName, 3, true);
            sGoodsDesc = _is.Read(sGoodsDesc, 4, false);
            sGoodsDetail = _is.Read(sGoodsDetail, 5, false);
            uItemCount = _is.Read(uItemCount, 6, false);
            uPayID = _is.Read(uPayID, 7, false);
            uPayCount = _is.Read(uPayCount, 8, false);
            sPayName = _is.Read(sPayName, 9, false);
            uGameCoin = _is.Read(uGameCoin, 10, false);
            uGameCoinExtra = _is.Read(uGameCoinExtra, 11, false);
            uDailyAwardCoin = _is.Read(uDailyAwardCoin, 12, false);
            sPicUrl = _is.Read(sPicUrl, 13, false);
            iGoodsIcon = _is.Read(iGoodsIcon, 14, false);
            uGoodsLeftTime = _is.Read(uGoodsLeftTime, 15, false);
            // The result is cast to List<byte>, and an absent tag 16 leaves the prior value in
            // place.
            vPrivate = (List<byte>)_is.Read(vPrivate, 16, false);
            sPicUrlInGame = _is.Read(sPicUrlInGame, 17, false);
        }
        /// <summary>
        /// Emits the properties in the same order as their tags, each labelled with its property
        /// name.
        /// </summary>
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(uGoodsID, "uGoodsID");
            _ds.Display(iGameID, "iGameID");
            _ds.Display(iCategoryID, "iCategoryID");
            _ds.Display(sGoodsName, "sGoodsName");
            _ds.Display(sGoodsDesc, "sGoodsDesc");
            _ds.Display(sGoodsDetail, "sGoodsDetail");
            _ds.Display(uItemCount, "uItemCount");
            _ds.Display(uPayID, "uPayID");
            _ds.Display(uPayCount, "uPayCount");
            _ds.Display(sPayName, "sPayName");
            _ds.Display(uGameCoin, "uGameCoin");
            _ds.Display(uGameCoinExtra, "uGameCoinExtra");
            _ds.Display(uDailyAwardCoin, "uDailyAwardCoin");
            _ds.Display(sPicUrl, "sPicUrl");
            _ds.Display(iGoodsIcon, "iGoodsIcon");
            _ds.Display(uGoodsLeftTime, "uGoodsLeftTime");
            _ds.Display(vPrivate, "vPrivate");
            _ds.Display(sPicUrlInGame, "sPicUrlInGame");
        }
    }
}
