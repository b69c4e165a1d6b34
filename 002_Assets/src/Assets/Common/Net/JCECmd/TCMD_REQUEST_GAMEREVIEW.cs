/*
 * Carries a game-review request as a JCE struct with one string, the round tag, under tag 0, read
 * as required.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_GAMEREVIEW : JceStruct {
        public string strRoundTag {
            get {
                return this._strRoundTag;
            }
            set {
                this._strRoundTag = value;
            }
        }

        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.strRoundTag, 0);
        }

        public override void ReadFrom(JceInputStream _is) {
            this.strRoundTag = _is.Read(this.strRoundTag, 0, true);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.strRoundTag, "strRoundTag");
        }

        /// <summary>
        /// Starts as string.Empty, so a new instance that is never assigned writes an empty string
        /// rather than null.
        /// </summary>
        private string _strRoundTag = string.Empty;
    }
}
