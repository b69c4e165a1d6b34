/*
 * Carries a fold request as a JCE struct: a required round index under tag 0 and an optional
 * timeout flag under tag 1.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_FOLD : JceStruct {
        public int nRoundIndex {
            get {
                return this._nRoundIndex;
            }
            set {
                this._nRoundIndex = value;
            }
        }

        public bool bIsTimeout {
            get {
                return this._bIsTimeout;
            }
            set {
                this._bIsTimeout = value;
            }
        }

        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.nRoundIndex, 0);
            _os.Write(this.bIsTimeout, 1);
        }

        /// <summary>
        /// Because tag 1 is optional, a message holding only tag 0 with round 3, read into a new
        /// instance, gives nRoundIndex 3 and bIsTimeout false, the field's start value.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.nRoundIndex = _is.Read(this.nRoundIndex, 0, true);
            this.bIsTimeout = _is.Read(this.bIsTimeout, 1, false);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nRoundIndex, "nRoundIndex");
            jceDisplayer.Display(this.bIsTimeout, "bIsTimeout");
        }

        private int _nRoundIndex;

        private bool _bIsTimeout;
    }
}
