/*
 * Carries a show-private-cards request as a JCE struct: uiUin as a long under tag 0, read as
 * required, and nShowType as an int under tag 1, read as optional.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_SHOW_PRIVATECARDS : JceStruct {
        public long uiUin {
            get {
                return this._uiUin;
            }
            set {
                this._uiUin = value;
            }
        }

        public int nShowType {
            get {
                return this._nShowType;
            }
            set {
                this._nShowType = value;
            }
        }

        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.uiUin, 0);
            _os.Write(this.nShowType, 1);
        }

        /// <summary>
        /// nShowType keeps its current value when tag 1 is missing, so a new instance reads it as
        /// 0; this class gives no meaning to its values.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.uiUin = _is.Read(this.uiUin, 0, true);
            this.nShowType = _is.Read(this.nShowType, 1, false);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.uiUin, "uiUin");
            jceDisplayer.Display(this.nShowType, "nShowType");
        }

        private long _uiUin;

        private int _nShowType;
    }
}
