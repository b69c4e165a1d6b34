/*
 * Request carrying a long user key and an int game ID, written under Jce tags 0 and 1 and read
 * back with both tags required.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TGetUserContactInfoReq : JceStruct
    {
        long _uUin;
        public long uUin
        {
            get { return _uUin; }
            set { _uUin = value; }
        }
        int _iGameID;
        public int iGameID
        {
            get { return _iGameID; }
            set { _iGameID = value; }
        }

        public TGetUserContactInfoReq()
        {
        }


        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(uUin, 0);
            _os.Write(iGameID, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Tag numbers must stay matched with WriteTo above, because the reader locates each
            // value by its tag, not by its position.
            uUin = _is.Read(uUin, 0, true);
            iGameID = _is.Read(iGameID, 1, true);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(uUin, "uUin");
            _ds.Display(iGameID, "iGameID");
        }
    }
}
