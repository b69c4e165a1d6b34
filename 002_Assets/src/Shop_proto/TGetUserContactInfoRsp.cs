/*
 * Response pairing an integer result code with a nested TUserContactInfo struct, serialized under
 * Jce tags 0 and 1, both required on read.
 */
using System.Text;
using Wup.Jce;

namespace ShopProto
{
    public sealed class TGetUserContactInfoRsp : JceStruct
    {
        int _iResult = 0;
        public int iResult
        {
            get { return _iResult; }
            set { _iResult = value; }
        }

        public TUserContactInfo stContactInfo { get; set; }

        public TGetUserContactInfoRsp()
        {
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iResult, 0);
            // Casting to JceStruct selects the Write overload for nested structs rather than the
            // one for plain objects.
            _os.Write((JceStruct)stContactInfo, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iResult = _is.Read(iResult, 0, true);
            // The read result is cast back to TUserContactInfo before it is stored.
            stContactInfo = (TUserContactInfo)_is.Read(stContactInfo, 1, true);
        }
        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iResult, "iResult");
            _ds.Display(stContactInfo, "stContactInfo");
        }
    }
}
