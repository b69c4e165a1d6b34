using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// lUin is read as optional, so a message without tag 0 leaves it at its current value, which
    /// is 0 on a new instance.
    /// </summary>
    public sealed class TMsgRequestAddFriend : Wup.Jce.JceStruct {
        public TMsgRequestAddFriend()
        {
        }

        private long _lUin = (long)0;
        public long lUin {
            get {
                return _lUin;
            }
            set {
                _lUin = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.lUin, 0);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.lUin = _is.Read(this.lUin, 0, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.lUin, "lUin");
        }
    }
}
