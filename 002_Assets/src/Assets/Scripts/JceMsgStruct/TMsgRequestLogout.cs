/*
 * Carries a single integer, iTime, encoded under Jce tag 0, which ReadFrom reads as required;
 * Display prints it under the label iTime.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// 退出
    /// </summary>
    public sealed class TMsgRequestLogout : JceStruct
    {
        private int _iTime = (int)0;

        public TMsgRequestLogout()
        {
        }

        public int iTime
        {
            get
            {
                return this._iTime;
            }
            set
            {
                this._iTime = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iTime, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Passing true marks tag 0 as required; the current value, 0 on a fresh instance, is
            // the fallback argument.
            this.iTime = _is.Read(this.iTime, 0, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.iTime, "iTime");
        }
    }
}
