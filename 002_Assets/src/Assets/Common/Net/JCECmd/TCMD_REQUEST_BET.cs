/*
 * Carries a bet request as a JCE struct holding a 64-bit amount under tag 0 and a round index
 * under tag 1.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_BET : JceStruct {
        public long nBet {
            get {
                return this._nBet;
            }
            set {
                this._nBet = value;
            }
        }

        public int nRoundIndex {
            get {
                return this._nRoundIndex;
            }
            set {
                this._nRoundIndex = value;
            }
        }

        /// <summary>
        /// The tag layout matches TCMD_REQUEST_ALLIN exactly; the reader finds fields by tag
        /// number, so both numbers must stay fixed.
        /// </summary>
        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.nBet, 0);
            _os.Write(this.nRoundIndex, 1);
        }

        /// <summary>
        /// nBet is required and nRoundIndex optional: a message holding only tag 0 with value 200,
        /// read into a new instance, gives nBet 200 and nRoundIndex 0.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.nBet = _is.Read(this.nBet, 0, true);
            this.nRoundIndex = _is.Read(this.nRoundIndex, 1, false);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nBet, "nBet");
            jceDisplayer.Display(this.nRoundIndex, "nRoundIndex");
        }

        private long _nBet;

        private int _nRoundIndex;
    }
}
