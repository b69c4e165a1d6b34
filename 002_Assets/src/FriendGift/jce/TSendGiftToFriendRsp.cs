/*
 * Holds only a short result code under tag 0; both WriteTo and ReadFrom use that single tag, which
 * is required on read.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TSendGiftToFriendRsp : JceStruct
    {
        private short _iResult;

        public TSendGiftToFriendRsp()
        {
        }

        public short iResult
        {
            get
            {
                return this._iResult;
            }
            set
            {
                this._iResult = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iResult, "iResult");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iResult = _is.Read(this.iResult, 0, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Must use the same tag as ReadFrom, because the required read at tag 0 would not find
            // a value written under another tag.
            _os.Write(this.iResult, 0);
        }
    }
}
