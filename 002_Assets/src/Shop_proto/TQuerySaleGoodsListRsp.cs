/*
 * Query response holding a result code, a message, a cookie, a list of TSaleGoodsCategory entries
 * and a diamond count, encoded under Jce tags 0 to 4. Each category holds its own TSaleGoodsInfo
 * list, so one response carries categories and their goods together.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TQuerySaleGoodsListRsp : JceStruct
    {
        int _iResult = 0;
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        string _sMessage = string.Empty;
        public string sMessage
        {
            get { return _sMessage; }
            set { _sMessage = value; }
        }

        string _sCookie = string.Empty;
        public string sCookie
        {
            get { return _sCookie; }
            set { _sCookie = value; }
        }
        /// <summary>
        /// Null on a new instance until it is assigned or filled from tag 3.
        /// </summary>
        public List<TSaleGoodsCategory> vecCategory { get; set; }

        long _uDiamondCount = 0;

        public long uDiamondCount
        {
            get { return _uDiamondCount; }
            set { _uDiamondCount = value; }
        }


        public TQuerySaleGoodsListRsp()
        {
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iResult, 0);
            _os.Write(sMessage, 1);
            _os.Write(sCookie, 2);
            _os.Write((object)vecCategory, 3);
            _os.Write(uDiamondCount, 4);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iResult = _is.Read(iResult, 0, true);
            // Required flags are mixed: tags 0, 2 and 3 must be present, while sMessage at tag 1
            // and uDiamondCount at tag 4 are optional. When absent, those two keep their current
            // values, which on a new instance are an empty string and 0.
            sMessage = _is.Read(sMessage, 1, false);
            sCookie = _is.Read(sCookie, 2, true);
            vecCategory = (List<TSaleGoodsCategory>)_is.Read(vecCategory, 3, true);
            uDiamondCount = _is.Read(uDiamondCount, 4, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iResult, "iResult");
            _ds.Display(sMessage, "sMessage");
            _ds.Display(sCookie, "sCookie");
            _ds.Display(vecCategory, "vecCategory");
            _ds.Display(uDiamondCount, "uDiamondCount");
        }
    }
}
