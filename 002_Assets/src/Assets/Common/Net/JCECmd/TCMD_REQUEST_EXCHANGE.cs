/*
 * Carries an exchange request as a JCE struct holding one 64-bit money amount under tag 0, read as
 * required.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_EXCHANGE : JceStruct {
        public long nMoney {
            get {
                return this._nMoney;
            }
            set {
                this._nMoney = value;
            }
        }

        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.nMoney, 0);
        }

        /// <summary>
        /// The current nMoney is passed in, but because the tag is required a successful read
        /// always replaces it.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.nMoney = _is.Read(this.nMoney, 0, true);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nMoney, "nMoney");
        }

        private long _nMoney;
    }
}
