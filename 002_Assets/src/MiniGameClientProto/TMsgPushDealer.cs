using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Only iSrcUin at tag 0 is required on read. The nick and the coin change may be missing from
    /// the message.
    /// </summary>
    public sealed class TMsgPushDealer : Wup.Jce.JceStruct {
        public TMsgPushDealer()
        {
        }

        private int _iSrcUin = (int)0;
        public int iSrcUin {
            get {
                return _iSrcUin;
            }
            set {
                _iSrcUin = value;
            }
        }

        private string _strSrcNick = string.Empty;
        public string strSrcNick {
            get {
                return _strSrcNick;
            }
            set {
                _strSrcNick = value;
            }
        }

        private long _lChangeCoin = (long)0;
        public long lChangeCoin {
            get {
                return _lChangeCoin;
            }
            set {
                _lChangeCoin = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iSrcUin, 0);
            _os.Write(this.strSrcNick, 1);
            _os.Write(this.lChangeCoin, 2);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iSrcUin = _is.Read(this.iSrcUin, 0, true);
            // When tags 1 or 2 are absent, the current values are kept: an empty string and 0 on a
            // new instance.
            this.strSrcNick = _is.Read(this.strSrcNick, 1, false);
            this.lChangeCoin = _is.Read(this.lChangeCoin, 2, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iSrcUin, "iSrcUin");
            _ds.Display(this.strSrcNick, "strSrcNick");
            _ds.Display(this.lChangeCoin, "lChangeCoin");
        }
    }
}
