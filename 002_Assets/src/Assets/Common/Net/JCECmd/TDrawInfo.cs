/*
 * Carries a draw update as a JCE struct: the poker index and next acting chair under required tags
 * 0 and 1, then the round's call amount, raise watermark, raise upper limit and pot list under
 * optional tags 2 to 5. WriteTo, ReadFrom and Display visit the six fields in the same order. A
 * missing optional tag leaves the current value in place.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TDrawInfo : JceStruct {
        public int nPokerIndex {
            get {
                return this._nPokerIndex;
            }
            set {
                this._nPokerIndex = value;
            }
        }

        public int nNextActionChair {
            get {
                return this._nNextActionChair;
            }
            set {
                this._nNextActionChair = value;
            }
        }

        /// <summary>
        /// These three amounts share their names with fields of TCMD_NOTIFY_VIEW_INFO but sit under
        /// tags 2, 3 and 4 instead of 20, 21 and 24. Reading one struct's bytes as the other
        /// therefore does not carry them across.
        /// </summary>
        public long nCurrentRoundCallAmount {
            get {
                return this._nCurrentRoundCallAmount;
            }
            set {
                this._nCurrentRoundCallAmount = value;
            }
        }

        public long nCurrentRoundRaiseWatermark {
            get {
                return this._nCurrentRoundRaiseWatermark;
            }
            set {
                this._nCurrentRoundRaiseWatermark = value;
            }
        }

        public long nCurrentRoundRaiseUpperLimit {
            get {
                return this._nCurrentRoundRaiseUpperLimit;
            }
            set {
                this._nCurrentRoundRaiseUpperLimit = value;
            }
        }

        /// <summary>
        /// An auto-property with no initializer: null on a new instance, and still null after
        /// reading a message that omits tag 5.
        /// </summary>
        public List<long> vecPots { get; set; }

        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.nPokerIndex, 0);
            _os.Write(this.nNextActionChair, 1);
            _os.Write(this.nCurrentRoundCallAmount, 2);
            _os.Write(this.nCurrentRoundRaiseWatermark, 3);
            _os.Write(this.nCurrentRoundRaiseUpperLimit, 4);
            _os.Write(this.vecPots, 5);
        }

        /// <summary>
        /// Example: a message holding only tag 0 = 2 and tag 1 = 5, read into a new instance, gives
        /// nPokerIndex 2, nNextActionChair 5, the three amounts 0 and vecPots null.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.nPokerIndex = _is.Read(this.nPokerIndex, 0, true);
            this.nNextActionChair = _is.Read(this.nNextActionChair, 1, true);
            this.nCurrentRoundCallAmount = _is.Read(this.nCurrentRoundCallAmount, 2, false);
            this.nCurrentRoundRaiseWatermark = _is.Read(this.nCurrentRoundRaiseWatermark, 3, false);
            this.nCurrentRoundRaiseUpperLimit = _is.Read(this.nCurrentRoundRaiseUpperLimit, 4, false);
            this.vecPots = (List<long>)_is.Read<List<long>>(this.vecPots, 5, false);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nPokerIndex, "nPokerIndex");
            jceDisplayer.Display(this.nNextActionChair, "nNextActionChair");
            jceDisplayer.Display(this.nCurrentRoundCallAmount, "nCurrentRoundCallAmount");
            jceDisplayer.Display(this.nCurrentRoundRaiseWatermark, "nCurrentRoundRaiseWatermark");
            jceDisplayer.Display(this.nCurrentRoundRaiseUpperLimit, "nCurrentRoundRaiseUpperLimit");
            jceDisplayer.Display(this.vecPots, "vecPots");
        }

        private int _nPokerIndex;

        private int _nNextActionChair;

        private long _nCurrentRoundCallAmount;

        private long _nCurrentRoundRaiseWatermark;

        private long _nCurrentRoundRaiseUpperLimit;
    }
}
