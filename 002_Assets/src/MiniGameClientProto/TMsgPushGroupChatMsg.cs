using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Carries only iGroupID under tag 0, which ReadFrom requires. A message without it fails to
    /// decode instead of yielding 0.
    /// </summary>
    public sealed class TMsgPushGroupChatMsg : Wup.Jce.JceStruct {
        public TMsgPushGroupChatMsg()
        {
        }

        private int _iGroupID = (int)0;
        public int iGroupID {
            get {
                return _iGroupID;
            }
            set {
                _iGroupID = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iGroupID, 0);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iGroupID = _is.Read(this.iGroupID, 0, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iGroupID, "iGroupID");
        }
    }
}
