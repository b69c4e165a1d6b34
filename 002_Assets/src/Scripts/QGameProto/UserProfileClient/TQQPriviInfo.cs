/*
 * Wraps one integer VIP flag under tag 0 and is carried at tag 1 of TFriendProfileExt. The flag
 * stays zero until it is set or read.
 */
using System.Text;
using Wup.Jce;

namespace UserProfileClient
{
    public sealed class TQQPriviInfo : JceStruct
    {
        public TQQPriviInfo()
        {
        }

        private int _iVipFlag = (int)0;
        public int iVipFlag
        {
            get
            {
                return _iVipFlag;
            }
            set
            {
                _iVipFlag = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iVipFlag, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Passing the current value selects the int overload of Read, and the result
            // overwrites the flag.
            iVipFlag = _is.Read(iVipFlag, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iVipFlag, "iVipFlag");
        }
    }
}
