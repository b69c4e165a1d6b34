/*
 * Carries a call request as a JCE struct whose only field, the round index, sits under tag 0 and
 * is read as required.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_CALL : JceStruct {
        public int nRoundIndex {
            get {
                return this._nRoundIndex;
            }
            set {
                this._nRoundIndex = value;
            }
        }

        /// <summary>
        /// No amount is sent here, unlike the bet requests, and the round index uses tag 0 instead
        /// of tag 1.
        /// </summary>
        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.nRoundIndex, 0);
        }

        public override void ReadFrom(JceInputStream _is) {
            this.nRoundIndex = _is.Read(this.nRoundIndex, 0, true);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nRoundIndex, "nRoundIndex");
        }

        private int _nRoundIndex;
    }
}
