using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Only iUin and strMsg at tags 0 and 1 are required on read. The type, length, message id and
    /// nick at tags 2 to 5 may be absent.
    /// </summary>
    public sealed class TMsgPushTableMsg : Wup.Jce.JceStruct {
        public TMsgPushTableMsg()
        {
        }

        private int _iUin = (int)0;
        public int iUin {
            get {
                return _iUin;
            }
            set {
                _iUin = value;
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

        private int _iMsgType = (int)0;
        public int iMsgType {
            get {
                return _iMsgType;
            }
            set {
                _iMsgType = value;
            }
        }

        private int _iMsgLength = (int)0;
        public int iMsgLength {
            get {
                return _iMsgLength;
            }
            set {
                _iMsgLength = value;
            }
        }

        private string _strMsgId = string.Empty;
        public string strMsgId {
            get {
                return _strMsgId;
            }
            set {
                _strMsgId = value;
            }
        }

        private string _strUinNick = string.Empty;
        public string strUinNick {
            get {
                return _strUinNick;
            }
            set {
                _strUinNick = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iUin, 0);
            _os.Write(this.strMsg, 1);
            _os.Write(this.iMsgType, 2);
            // iMsgLength is sent as its own field and is not computed from strMsg here, so whoever
            // builds the message must set it.
            _os.Write(this.iMsgLength, 3);
            _os.Write(this.strMsgId, 4);
            _os.Write(this.strUinNick, 5);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iUin = _is.Read(this.iUin, 0, true);
            this.strMsg = _is.Read(this.strMsg, 1, true);
            // Absent optional tags keep their current values: 0 for the ints and an empty string
            // for the strings on a new instance.
            this.iMsgType = _is.Read(this.iMsgType, 2, false);
            this.iMsgLength = _is.Read(this.iMsgLength, 3, false);
            this.strMsgId = _is.Read(this.strMsgId, 4, false);
            this.strUinNick = _is.Read(this.strUinNick, 5, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iUin, "iUin");
            _ds.Display(this.strMsg, "strMsg");
            _ds.Display(this.iMsgType, "iMsgType");
            _ds.Display(this.iMsgLength, "iMsgLength");
            _ds.Display(this.strMsgId, "strMsgId");
            _ds.Display(this.strUinNick, "strUinNick");
        }
    }
}
