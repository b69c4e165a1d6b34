using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// All three reads pass required as false. An absent tag keeps the field's current value, which
    /// is 0 on a new instance.
    /// </summary>
    public sealed class TMsgPushDynamicNeedUpdate : Wup.Jce.JceStruct {
        public TMsgPushDynamicNeedUpdate()
        {
        }

        private int _nResut = (int)0;
        public int nResut {
            get {
                return _nResut;
            }
            set {
                _nResut = value;
            }
        }

        private int _iType = (int)0;
        public int iType {
            get {
                return _iType;
            }
            set {
                _iType = value;
            }
        }

        private int _iGroupId = (int)0;
        public int iGroupId {
            get {
                return _iGroupId;
            }
            set {
                _iGroupId = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.nResut, 0);
            _os.Write(this.iType, 0);
            _os.Write(this.iGroupId, 0);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.nResut = _is.Read(this.nResut, 0, false);
            this.iType = _is.Read(this.iType, 0, false);
            this.iGroupId = _is.Read(this.iGroupId, 0, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.nResut, "nResut");
            _ds.Display(this.iType, "iType");
            _ds.Display(this.iGroupId, "iGroupId");
        }
    }
}
