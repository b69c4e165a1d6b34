using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Push message with four fields, all required on read. The tags 0 to 3 in WriteTo must stay
    /// the same as those in ReadFrom, or a value lands in the wrong field on the other side.
    /// </summary>
    public sealed class TMsgPushCallPlayer : Wup.Jce.JceStruct {
        public TMsgPushCallPlayer()
        {
        }

        private short _nAction = (short)0;
        public short nAction {
            get {
                return _nAction;
            }
            set {
                _nAction = value;
            }
        }

        private int _iParam = (int)0;
        public int iParam {
            get {
                return _iParam;
            }
            set {
                _iParam = value;
            }
        }

        private string _strMsg = string.Empty;
        public string strMsg {
            get {
                return _strMsg;
            }
            set {
                _strMsg = value;
            }
        }

        private string _strUrl = string.Empty;
        public string strUrl {
            get {
                return _strUrl;
            }
            set {
                _strUrl = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.nAction, 0);
            _os.Write(this.iParam, 1);
            _os.Write(this.strMsg, 2);
            _os.Write(this.strUrl, 3);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            // Each Read takes the current value as its type and fallback. Because required is
            // true, an absent tag is an error, not a fall back to that value.
            this.nAction = _is.Read(this.nAction, 0, true);
            this.iParam = _is.Read(this.iParam, 1, true);
            this.strMsg = _is.Read(this.strMsg, 2, true);
            this.strUrl = _is.Read(this.strUrl, 3, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.nAction, "nAction");
            _ds.Display(this.iParam, "iParam");
            _ds.Display(this.strMsg, "strMsg");
            _ds.Display(this.strUrl, "strUrl");
        }
    }
}
