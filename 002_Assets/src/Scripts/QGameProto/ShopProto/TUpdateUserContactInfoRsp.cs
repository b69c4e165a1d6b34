/*
 * Wraps a single integer result for the contact-info update reply under tag 0. The field stays
 * zero until ReadFrom fills it.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TUpdateUserContactInfoRsp : JceStruct
    {
        public TUpdateUserContactInfoRsp()
        {
        }

        private int _iResult = (int)0;
        public int iResult
        {
            get
            {
                return _iResult;
            }
            set
            {
                _iResult = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iResult, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Passing the current value picks the int overload of Read, and its result replaces
            // the field.
            iResult = _is.Read(iResult, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iResult, "iResult");
        }
    }
}
