using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    public sealed class TMsgPushDoubleAct : Wup.Jce.JceStruct {
        public TMsgPushDoubleAct()
        {
        }

        private string _strPushMsg = string.Empty;
        public string strPushMsg {
            get {
                return _strPushMsg;
            }
            set {
                _strPushMsg = value;
            }
        }

        /// <summary>
        /// This has no initializer, so it stays null until it is set or filled by ReadFrom.
        /// </summary>
        public List<long> vecMarkedUin { get; set; }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.strPushMsg, 0);
            _os.Write(this.vecMarkedUin, 1);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.strPushMsg = _is.Read(this.strPushMsg, 0, true);
            // Tag 1 is required, and the cast expects the stream to yield a list of longs.
            this.vecMarkedUin = (List<long>) _is.Read(this.vecMarkedUin, 1, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.strPushMsg, "strPushMsg");
            _ds.Display(this.vecMarkedUin, "vecMarkedUin");
        }
    }
}
