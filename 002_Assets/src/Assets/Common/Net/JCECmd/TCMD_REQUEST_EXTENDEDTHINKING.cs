/*
 * Carries an extended-thinking request as a JCE struct: a round index and a game id as ints under
 * tags 0 and 1, then four strings under tags 2 to 5 for iOpenid, sAccessToken, sPayToken and sPf.
 * Every tag is read as optional, so even a message with no fields decodes and leaves each property
 * at its current value.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_EXTENDEDTHINKING : JceStruct {
        public int nRoundIndex {
            get {
                return this._nRoundIndex;
            }
            set {
                this._nRoundIndex = value;
            }
        }

        public int iGameId {
            get {
                return this._iGameId;
            }
            set {
                this._iGameId = value;
            }
        }

        /// <summary>
        /// The four string fields start as string.Empty, so on a new instance a missing tag yields
        /// an empty string rather than null.
        /// </summary>
        public string iOpenid {
            get {
                return this._iOpenid;
            }
            set {
                this._iOpenid = value;
            }
        }

        public string sAccessToken {
            get {
                return this._sAccessToken;
            }
            set {
                this._sAccessToken = value;
            }
        }

        public string sPayToken {
            get {
                return this._sPayToken;
            }
            set {
                this._sPayToken = value;
            }
        }

        public string sPf {
            get {
                return this._sPf;
            }
            set {
                this._sPf = value;
            }
        }

        /// <summary>
        /// Writes the six values in tag order from 0 to 5; ReadFrom must use the same numbers for
        /// the same fields.
        /// </summary>
        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.nRoundIndex, 0);
            _os.Write(this.iGameId, 1);
            _os.Write(this.iOpenid, 2);
            _os.Write(this.sAccessToken, 3);
            _os.Write(this.sPayToken, 4);
            _os.Write(this.sPf, 5);
        }

        /// <summary>
        /// All six reads pass false. A message holding only tag 1 with value 7, read into a new
        /// instance, gives iGameId 7, nRoundIndex 0 and all four strings empty.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.nRoundIndex = _is.Read(this.nRoundIndex, 0, false);
            this.iGameId = _is.Read(this.iGameId, 1, false);
            this.iOpenid = _is.Read(this.iOpenid, 2, false);
            this.sAccessToken = _is.Read(this.sAccessToken, 3, false);
            this.sPayToken = _is.Read(this.sPayToken, 4, false);
            this.sPf = _is.Read(this.sPf, 5, false);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nRoundIndex, "nRoundIndex");
            jceDisplayer.Display(this.iGameId, "iGameId");
            jceDisplayer.Display(this.iOpenid, "iOpenid");
            jceDisplayer.Display(this.sAccessToken, "sAccessToken");
            jceDisplayer.Display(this.sPayToken, "sPayToken");
            jceDisplayer.Display(this.sPf, "sPf");
        }

        private int _nRoundIndex;

        private int _iGameId;

        private string _iOpenid = string.Empty;

        private string _sAccessToken = string.Empty;

        private string _sPayToken = string.Empty;

        private string _sPf = string.Empty;
    }
}
