using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Single field iResID under tag 0, which ReadFrom requires. An absent tag fails the read
    /// rather than leaving 0.
    /// </summary>
    public sealed class TMsgPushLoadRes : Wup.Jce.JceStruct {
        public TMsgPushLoadRes()
        {
        }

        private int _iResID = (int)0;
        public int iResID {
            get {
                return _iResID;
            }
            set {
                _iResID = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iResID, 0);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iResID = _is.Read(this.iResID, 0, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iResID, "iResID");
        }
    }
}
