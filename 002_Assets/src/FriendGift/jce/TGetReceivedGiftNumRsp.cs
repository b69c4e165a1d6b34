/*
 * Carries an int result code and an int count: WriteTo writes them under tags 0 and 1, and
 * ReadFrom reads them back from the same tags.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TGetReceivedGiftNumRsp : JceStruct
    {
        private int _iResult;
        private int _iGiftNum;

        public TGetReceivedGiftNumRsp()
        {
        }

        public int iResult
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

        public int iGiftNum
        {
            get
            {
                return this._iGiftNum;
            }
            set
            {
                this._iGiftNum = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.iResult, "iResult");
            displayer.Display(this.iGiftNum, "iGiftNum");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Both tags are required on read. iResult is an int here, while TSendGiftToFriendRsp
            // and TGetReceivedGiftListRsp hold it as a short.
            this.iResult = _is.Read(this.iResult, 0, true);
            this.iGiftNum = _is.Read(this.iGiftNum, 1, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iResult, 0);
            _os.Write(this.iGiftNum, 1);
        }
    }
}
