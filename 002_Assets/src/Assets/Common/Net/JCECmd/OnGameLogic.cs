/*
 * Holds one table snapshot as a JCE struct: bet limits, a ticket, the player list, button, blind
 * and acting chairs, blind bets, public and hole cards, pots, raise and call figures, blind and
 * ante schedules, and counters. WriteTo puts each value on the stream under a fixed numeric tag
 * from 0 to 28. ReadFrom reads the same tags back in the same order, and Display prints them as
 * labelled entries into a StringBuilder. Tags 0 to 16 are read as required and tags 17 to 28 as
 * optional, so a missing optional tag leaves the value the property already held. Scalar
 * properties pass straight through to the private fields at the end of the class, while list
 * properties are auto-properties that start as null.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    /// <summary>
    /// ReadFrom hands each current value in as the fallback for a missing optional tag. Decoding
    /// into an instance that already holds a snapshot can therefore keep its old values for tags 17
    /// to 28 next to newly read ones. A fresh instance gets the field initializers instead.
    /// </summary>
    public sealed class TCMD_NOTIFY_VIEW_INFO : JceStruct {
        /// <summary>
        /// Tags 0, 1 and 2 carry the low, upper and default taken-bet amounts as 64-bit values, and
        /// all three are read as required.
        /// </summary>
        public long nLowTakenBet {
            get {
                return this._nLowTakenBet;
            }
            set {
                this._nLowTakenBet = value;
            }
        }

        public long nUpperTakenBet {
            get {
                return this._nUpperTakenBet;
            }
            set {
                this._nUpperTakenBet = value;
            }
        }

        public long nDefaultTakenBet {
            get {
                return this._nDefaultTakenBet;
            }
            set {
                this._nDefaultTakenBet = value;
            }
        }

        /// <summary>
        /// Tag 3, required; an int, unlike the long amounts around it, so it cannot carry values
        /// beyond int range.
        /// </summary>
        public int nClientActionDuration {
            get {
                return this._nClientActionDuration;
            }
            set {
                this._nClientActionDuration = value;
            }
        }

        /// <summary>
        /// Tag 4, required 64-bit value.
        /// </summary>
        public long nTicket {
            get {
                return this._nTicket;
            }
            set {
                this._nTicket = value;
            }
        }

        /// <summary>
        /// Tag 5, required list of TPlayerStatus; as an auto-property with no initializer it is
        /// null on a new instance until it is set or read.
        /// </summary>
        public List<TPlayerStatus> vecPlayers { get; set; }

        /// <summary>
        /// Tags 6, 7, 9 and 11 hold chair numbers as int, while the blind bets at tags 8 and 10 are
        /// long amounts.
        /// </summary>
        public int nButtonChair {
            get {
                return this._nButtonChair;
            }
            set {
                this._nButtonChair = value;
            }
        }

        public int nLittleBlindChair {
            get {
                return this._nLittleBlindChair;
            }
            set {
                this._nLittleBlindChair = value;
            }
        }

        public long nLittleBlindBet {
            get {
                return this._nLittleBlindBet;
            }
            set {
                this._nLittleBlindBet = value;
            }
        }

        public int nBigBlindChair {
            get {
                return this._nBigBlindChair;
            }
            set {
                this._nBigBlindChair = value;
            }
        }

        public long nBigBlindBet {
            get {
                return this._nBigBlindBet;
            }
            set {
                this._nBigBlindBet = value;
            }
        }

        public int nActionChair {
            get {
                return this._nActionChair;
            }
            set {
                this._nActionChair = value;
            }
        }

        /// <summary>
        /// Tags 12 and 13 carry cards as plain int lists that this class stores and sends without
        /// checking or converting them.
        /// </summary>
        public List<int> vecPublicPokers { get; set; }

        public List<int> vecHolePokers { get; set; }

        /// <summary>
        /// Tag 14, required list of long pot amounts.
        /// </summary>
        public List<long> vecPots { get; set; }

        /// <summary>
        /// Tags 15 and 16 are the last required tags; their backing fields start true, but a
        /// successful read always replaces that start value because both tags must be present.
        /// </summary>
        public bool bLittleBlindTakenAction {
            get {
                return this._bLittleBlindTakenAction;
            }
            set {
                this._bLittleBlindTakenAction = value;
            }
        }

        public bool bBigBlindTakenAction {
            get {
                return this._bBigBlindTakenAction;
            }
            set {
                this._bBigBlindTakenAction = value;
            }
        }

        /// <summary>
        /// First optional tag (17); from here to tag 28 a message may omit values, and on a new
        /// instance an omitted one reads as 0, 0.0, false or null, except bRoundNeedNewPot.
        /// </summary>
        public double dBetRaiseRate {
            get {
                return this._dBetRaiseRate;
            }
            set {
                this._dBetRaiseRate = value;
            }
        }

        public long nCurrentRaiseDelta {
            get {
                return this._nCurrentRaiseDelta;
            }
            set {
                this._nCurrentRaiseDelta = value;
            }
        }

        /// <summary>
        /// Tag 19, optional, and the only optional field whose backing field starts true: a new
        /// instance that reads a message without tag 19 reports true, not false.
        /// </summary>
        public bool bRoundNeedNewPot {
            get {
                return this._bRoundNeedNewPot;
            }
            set {
                this._bRoundNeedNewPot = value;
            }
        }

        /// <summary>
        /// Tags 20, 21 and 24 carry the round's call amount, raise watermark and raise upper limit;
        /// TDrawInfo has fields with the same names under different tags.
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

        /// <summary>
        /// Tag 22, optional int that this class only carries, with no rule applied to its value.
        /// </summary>
        public int nForceLessEqThanCall {
            get {
                return this._nForceLessEqThanCall;
            }
            set {
                this._nForceLessEqThanCall = value;
            }
        }

        /// <summary>
        /// Tag 23, optional list of TSNGRaiseBlind; on a new instance it stays null when the
        /// message omits it, so code that uses it sees null.
        /// </summary>
        public List<TSNGRaiseBlind> vecSNGRaiseBlindSchedule { get; set; }

        public long nCurrentRoundRaiseUpperLimit {
            get {
                return this._nCurrentRoundRaiseUpperLimit;
            }
            set {
                this._nCurrentRoundRaiseUpperLimit = value;
            }
        }

        /// <summary>
        /// Tag 25, optional list of long, carried next to the single current ante at tag 26.
        /// </summary>
        public List<long> vecAnteSchedule { get; set; }

        public long nCurrentAnte {
            get {
                return this._nCurrentAnte;
            }
            set {
                this._nCurrentAnte = value;
            }
        }

        /// <summary>
        /// Tag 27, optional int counter.
        /// </summary>
        public int nPlayerSelfActionCounter {
            get {
                return this._nPlayerSelfActionCounter;
            }
            set {
                this._nPlayerSelfActionCounter = value;
            }
        }

        /// <summary>
        /// Tag 28, the highest tag in use.
        /// </summary>
        public int iCurrentRount {
            get {
                return this._iCurrentRount;
            }
            set {
                this._iCurrentRount = value;
            }
        }

        /// <summary>
        /// Writes all 29 values in ascending tag order from 0 to 28. The tag numbers are the wire
        /// contract: changing or reusing one breaks decoding with any peer still on the old
        /// numbering. A new field needs the next free tag, 29, in both WriteTo and ReadFrom, plus a
        /// matching Display line.
        /// </summary>
        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.nLowTakenBet, 0);
            _os.Write(this.nUpperTakenBet, 1);
            _os.Write(this.nDefaultTakenBet, 2);
            _os.Write(this.nClientActionDuration, 3);
            _os.Write(this.nTicket, 4);
            _os.Write(this.vecPlayers, 5);
            _os.Write(this.nButtonChair, 6);
            _os.Write(this.nLittleBlindChair, 7);
            _os.Write(this.nLittleBlindBet, 8);
            _os.Write(this.nBigBlindChair, 9);
            _os.Write(this.nBigBlindBet, 10);
            _os.Write(this.nActionChair, 11);
            _os.Write(this.vecPublicPokers, 12);
            _os.Write(this.vecHolePokers, 13);
            _os.Write(this.vecPots, 14);
            _os.Write(this.bLittleBlindTakenAction, 15);
            _os.Write(this.bBigBlindTakenAction, 16);
            _os.Write(this.dBetRaiseRate, 17);
            _os.Write(this.nCurrentRaiseDelta, 18);
            _os.Write(this.bRoundNeedNewPot, 19);
            _os.Write(this.nCurrentRoundCallAmount, 20);
            _os.Write(this.nCurrentRoundRaiseWatermark, 21);
            _os.Write(this.nForceLessEqThanCall, 22);
            _os.Write(this.vecSNGRaiseBlindSchedule, 23);
            _os.Write(this.nCurrentRoundRaiseUpperLimit, 24);
            _os.Write(this.vecAnteSchedule, 25);
            _os.Write(this.nCurrentAnte, 26);
            _os.Write(this.nPlayerSelfActionCounter, 27);
            _os.Write(this.iCurrentRount, 28);
        }

        /// <summary>
        /// Each Read receives the property's current value and returns the decoded value, or that
        /// same value when an optional tag is missing. The third argument is true for tags 0 to 16
        /// and false for 17 to 28. Example: a message holding only tags 0 to 16, read into a new
        /// instance, leaves dBetRaiseRate 0.0, nCurrentAnte 0, vecAnteSchedule null and
        /// bRoundNeedNewPot true.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.nLowTakenBet = _is.Read(this.nLowTakenBet, 0, true);
            this.nUpperTakenBet = _is.Read(this.nUpperTakenBet, 1, true);
            this.nDefaultTakenBet = _is.Read(this.nDefaultTakenBet, 2, true);
            this.nClientActionDuration = _is.Read(this.nClientActionDuration, 3, true);
            this.nTicket = _is.Read(this.nTicket, 4, true);
            // Generic list reads come back cast to their list type, with the current list handed
            // in as the fallback.
            this.vecPlayers = (List<TPlayerStatus>)_is.Read<List<TPlayerStatus>>(this.vecPlayers, 5, true);
            this.nButtonChair = _is.Read(this.nButtonChair, 6, true);
            this.nLittleBlindChair = _is.Read(this.nLittleBlindChair, 7, true);
            this.nLittleBlindBet = _is.Read(this.nLittleBlindBet, 8, true);
            this.nBigBlindChair = _is.Read(this.nBigBlindChair, 9, true);
            this.nBigBlindBet = _is.Read(this.nBigBlindBet, 10, true);
            this.nActionChair = _is.Read(this.nActionChair, 11, true);
            this.vecPublicPokers = (List<int>)_is.Read<List<int>>(this.vecPublicPokers, 12, true);
            this.vecHolePokers = (List<int>)_is.Read<List<int>>(this.vecHolePokers, 13, true);
            this.vecPots = (List<long>)_is.Read<List<long>>(this.vecPots, 14, true);
            this.bLittleBlindTakenAction = _is.Read(this.bLittleBlindTakenAction, 15, true);
            this.bBigBlindTakenAction = _is.Read(this.bBigBlindTakenAction, 16, true);
            // From here on the required flag is false, so a shorter message that stops after tag
            // 16 still decodes.
            this.dBetRaiseRate = _is.Read(this.dBetRaiseRate, 17, false);
            this.nCurrentRaiseDelta = _is.Read(this.nCurrentRaiseDelta, 18, false);
            this.bRoundNeedNewPot = _is.Read(this.bRoundNeedNewPot, 19, false);
            this.nCurrentRoundCallAmount = _is.Read(this.nCurrentRoundCallAmount, 20, false);
            this.nCurrentRoundRaiseWatermark = _is.Read(this.nCurrentRoundRaiseWatermark, 21, false);
            this.nForceLessEqThanCall = _is.Read(this.nForceLessEqThanCall, 22, false);
            this.vecSNGRaiseBlindSchedule = (List<TSNGRaiseBlind>)_is.Read<List<TSNGRaiseBlind>>(this.vecSNGRaiseBlindSchedule, 23, false);
            this.nCurrentRoundRaiseUpperLimit = _is.Read(this.nCurrentRoundRaiseUpperLimit, 24, false);
            this.vecAnteSchedule = (List<long>)_is.Read<List<long>>(this.vecAnteSchedule, 25, false);
            this.nCurrentAnte = _is.Read(this.nCurrentAnte, 26, false);
            this.nPlayerSelfActionCounter = _is.Read(this.nPlayerSelfActionCounter, 27, false);
            this.iCurrentRount = _is.Read(this.iCurrentRount, 28, false);
        }

        /// <summary>
        /// Adds one labelled entry per field through a JceDisplayer at the given nesting level, in
        /// WriteTo order. The labels are string literals, so renaming a property leaves its label
        /// unchanged until the literal is edited too.
        /// </summary>
        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nLowTakenBet, "nLowTakenBet");
            jceDisplayer.Display(this.nUpperTakenBet, "nUpperTakenBet");
            jceDisplayer.Display(this.nDefaultTakenBet, "nDefaultTakenBet");
            jceDisplayer.Display(this.nClientActionDuration, "nClientActionDuration");
            jceDisplayer.Display(this.nTicket, "nTicket");
            jceDisplayer.Display(this.vecPlayers, "vecPlayers");
            jceDisplayer.Display(this.nButtonChair, "nButtonChair");
            jceDisplayer.Display(this.nLittleBlindChair, "nLittleBlindChair");
            jceDisplayer.Display(this.nLittleBlindBet, "nLittleBlindBet");
            jceDisplayer.Display(this.nBigBlindChair, "nBigBlindChair");
            jceDisplayer.Display(this.nBigBlindBet, "nBigBlindBet");
            jceDisplayer.Display(this.nActionChair, "nActionChair");
            jceDisplayer.Display(this.vecPublicPokers, "vecPublicPokers");
            jceDisplayer.Display(this.vecHolePokers, "vecHolePokers");
            jceDisplayer.Display(this.vecPots, "vecPots");
            jceDisplayer.Display(this.bLittleBlindTakenAction, "bLittleBlindTakenAction");
            jceDisplayer.Display(this.bBigBlindTakenAction, "bBigBlindTakenAction");
            jceDisplayer.Display(this.dBetRaiseRate, "dBetRaiseRate");
            jceDisplayer.Display(this.nCurrentRaiseDelta, "nCurrentRaiseDelta");
            jceDisplayer.Display(this.bRoundNeedNewPot, "bRoundNeedNewPot");
            jceDisplayer.Display(this.nCurrentRoundCallAmount, "nCurrentRoundCallAmount");
            jceDisplayer.Display(this.nCurrentRoundRaiseWatermark, "nCurrentRoundRaiseWatermark");
            jceDisplayer.Display(this.nForceLessEqThanCall, "nForceLessEqThanCall");
            jceDisplayer.Display(this.vecSNGRaiseBlindSchedule, "vecSNGRaiseBlindSchedule");
            jceDisplayer.Display(this.nCurrentRoundRaiseUpperLimit, "nCurrentRoundRaiseUpperLimit");
            jceDisplayer.Display(this.vecAnteSchedule, "vecAnteSchedule");
            jceDisplayer.Display(this.nCurrentAnte, "nCurrentAnte");
            jceDisplayer.Display(this.nPlayerSelfActionCounter, "nPlayerSelfActionCounter");
            jceDisplayer.Display(this.iCurrentRount, "iCurrentRount");
        }

        /// <summary>
        /// Backing fields for the scalar properties only; the list properties keep their values in
        /// auto-property storage.
        /// </summary>
        private long _nLowTakenBet;

        private long _nUpperTakenBet;

        private long _nDefaultTakenBet;

        private int _nClientActionDuration;

        private long _nTicket;

        private int _nButtonChair;

        private int _nLittleBlindChair;

        private long _nLittleBlindBet;

        private int _nBigBlindChair;

        private long _nBigBlindBet;

        private int _nActionChair;

        private bool _bLittleBlindTakenAction = true;

        private bool _bBigBlindTakenAction = true;

        private double _dBetRaiseRate;

        private long _nCurrentRaiseDelta;

        private bool _bRoundNeedNewPot = true;

        private long _nCurrentRoundCallAmount;

        private long _nCurrentRoundRaiseWatermark;

        private int _nForceLessEqThanCall;

        private long _nCurrentRoundRaiseUpperLimit;

        private long _nCurrentAnte;

        private int _nPlayerSelfActionCounter;

        private int _iCurrentRount;
    }
}
