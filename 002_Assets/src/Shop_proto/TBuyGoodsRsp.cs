/*
 * Holds the result of a goods purchase and converts it to and from the Jce tagged binary format.
 * WriteTo emits the nine properties under tags 0 to 8 in ascending order, and ReadFrom pulls them
 * back by the same tags. Display renders them as labelled text. When decoding, tags 0 to 6 are
 * required and tags 7 and 8 are optional, so a message that stops after tag 6 can still be
 * decoded.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TBuyGoodsRsp : JceStruct
    {
        int _iResult;
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so a freshly built response can be written
        /// without setting a message first.
        /// </summary>
        string _sMessage = string.Empty;
        public string sMessage
        {
            get { return _sMessage; }
            set { _sMessage = value; }
        }

        long _uGoodsID;
        public long uGoodsID
        {
            get { return _uGoodsID; }
            set { _uGoodsID = value; }
        }

        long _uGoodsCount;
        public long uGoodsCount
        {
            get { return _uGoodsCount; }
            set { _uGoodsCount = value; }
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

        int _iCategoryID = 0;
        public int iCategoryID
        {
            get { return _iCategoryID; }
            set { _iCategoryID = value; }
        }
        long _lFinalMoneyCount = 0;
        public long lFinalMoneyCount
        {
            get { return _lFinalMoneyCount; }
            set { _lFinalMoneyCount = value; }
        }

        int _uItemCount = 0;

        public int uItemCount
        {
            get { return _uItemCount; }
            set { _uItemCount = value; }
        }

        public TBuyGoodsRsp()
        {
        }


        /// <summary>
        /// Each tag here must equal the tag ReadFrom uses for the same property. Renumbering or
        /// reusing a tag makes encoded messages decode into the wrong fields.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iResult, 0);
            _os.Write(sMessage, 1);
            _os.Write(uGoodsID, 2);
            _os.Write(uGoodsCount, 3);
            _os.Write(uPayID, 4);
            _os.Write(uPayCount, 5);
            _os.Write(iCategoryID, 6);
            _os.Write(lFinalMoneyCount, 7);
            _os.Write(uItemCount, 8);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iResult = _is.Read(iResult, 0, true);
            sMessage = _is.Read(sMessage, 1, true);
            uGoodsID = _is.Read(uGoodsID, 2, true);
            uGoodsCount = _is.Read(uGoodsCount, 3, true);
            uPayID = _is.Read(uPayID, 4, true);
            uPayCount = _is.Read(uPayCount, 5, true);
            iCategoryID = _is.Read(iCategoryID, 6, true);
            // The false flag makes tags 7 and 8 optional, and the current value is passed as the
            // fallback. On a new instance, a stream holding only tags 0 to 6 therefore leaves
            // lFinalMoneyCount and uItemCount at 0.
            lFinalMoneyCount = _is.Read(lFinalMoneyCount, 7, false);
            uItemCount = _is.Read(uItemCount, 8, false);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iResult, "iResult");
            _ds.Display(sMessage, "sMessage");
            _ds.Display(uGoodsID, "uGoodsID");
            _ds.Display(uGoodsCount, "uGoodsCount");
            _ds.Display(uPayID, "uPayID");
            _ds.Display(uPayCount, "uPayCount");
            _ds.Display(iCategoryID, "iCategoryID");
            _ds.Display(lFinalMoneyCount, "lFinalMoneyCount");
            _ds.Display(uItemCount, "uItemCount");
        }
    }
}
