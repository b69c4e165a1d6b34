/*
 * Carries a pre-operation request as a JCE struct: uiUin as a long under tag 0, operationType as
 * an int under tag 1, and uChip as a long under tag 2.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas {
    public sealed class TCMD_REQUEST_PRE_OPERATION : JceStruct {
        public long uiUin {
            get {
                return this._uiUin;
            }
            set {
                this._uiUin = value;
            }
        }

        /// <summary>
        /// An auto-property with no backing field, unlike its neighbours, yet read as required like
        /// uiUin; only uChip at tag 2 is optional.
        /// </summary>
        public int operationType { get; set; }

        public long uChip {
            get {
                return this._uChip;
            }
            set {
                this._uChip = value;
            }
        }

        public override void WriteTo(JceOutputStream _os) {
            _os.Write(this.uiUin, 0);
            _os.Write(this.operationType, 1);
            _os.Write(this.uChip, 2);
        }

        /// <summary>
        /// A message without tag 2 leaves uChip at its current value, which is 0 on a new instance.
        /// </summary>
        public override void ReadFrom(JceInputStream _is) {
            this.uiUin = _is.Read(this.uiUin, 0, true);
            this.operationType = _is.Read(this.operationType, 1, true);
            this.uChip = _is.Read(this.uChip, 2, false);
        }

        public override void Display(StringBuilder _os, int _level) {
            var jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.uiUin, "uiUin");
            jceDisplayer.Display(this.operationType, "operationType");
            jceDisplayer.Display(this.uChip, "uChip");
        }

        private long _uiUin;

        private long _uChip;
    }
}
