/*
 * Query request holding a user number, game ID, category type, client version and cookie string,
 * encoded under Jce tags 0 to 4. Only the first three tags are required when decoding.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TQuerySaleGoodsListReq : JceStruct
    {
        long _lUin;
        public long lUin
        {
            get { return _lUin; }
            set { _lUin = value; }
        }

        int _iGameID;
        public int iGameID
        {
            get { return _iGameID; }
            set { _iGameID = value; }
        }
        int _iCategoryType;
        public int iCategoryType
        {
            get { return _iCategoryType; }
            set { _iCategoryType = value; }
        }

        /// <summary>
        /// Read as optional, so a request without tag 3 decodes with this left at its current
        /// value, which is 0 on a new instance.
        /// </summary>
        int _clientVersion;
        public int clientVersion
        {
            get { return _clientVersion; }
            set { _clientVersion = value; }
        }

        /// <summary>
        /// Defaults to an empty string, so a request can be written without ever setting a cookie.
        /// TQuerySaleGoodsListRsp carries an sCookie field of its own under tag 2.
        /// </summary>
        string _sCookie = string.Empty;
        public string sCookie
        {
            get { return _sCookie; }
            set { _sCookie = value; }
        }

        public TQuerySaleGoodsListReq()
        {
        }

        /// <summary>
        /// Written in tag order 0 to 4. These tags must stay the same as those ReadFrom uses below.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(lUin, 0);
            _os.Write(iGameID, 1);
            _os.Write(iCategoryType, 2);
            _os.Write(clientVersion, 3);
            _os.Write(sCookie, 4);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            lUin = _is.Read(lUin, 0, true);
            iGameID = _is.Read(iGameID, 1, true);
            iCategoryType = _is.Read(iCategoryType, 2, true);
            clientVersion = _is.Read(clientVersion, 3, false);
            sCookie = _is.Read(sCookie, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(lUin, "lUin");
            _ds.Display(iGameID, "iGameID");
            _ds.Display(iCategoryType, "iCategoryType");
            _ds.Display(clientVersion, "clientVersion");
            _ds.Display(sCookie, "sCookie");
        }
    }
}
