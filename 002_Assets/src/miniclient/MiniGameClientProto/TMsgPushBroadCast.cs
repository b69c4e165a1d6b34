using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    /// <summary>
    /// iGameId and the byte payload vecMsgData are required on read. iMsgSource at tag 2 is
    /// optional and keeps its current value, 0 when new.
    /// </summary>
    public sealed class TMsgPushBroadCast : Wup.Jce.JceStruct {
        public TMsgPushBroadCast()
        {
        }

        private int _iGameId = (int)0;
        public int iGameId {
            get {
                return _iGameId;
            }
            set {
                _iGameId = value;
            }
        }

        /// <summary>
        /// Null until set or read. ReadFrom casts tag 1 to a List&lt;byte&gt;.
        /// </summary>
        public List<byte> vecMsgData { get; set; }

        private int _iMsgSource = (int)0;
        public int iMsgSource {
            get {
                return _iMsgSource;
            }
            set {
                _iMsgSource = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iGameId, 0);
            _os.Write(this.vecMsgData, 1);
            _os.Write(this.iMsgSource, 2);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iGameId = _is.Read(this.iGameId, 0, true);
            this.vecMsgData = (List<byte>) _is.Read(this.vecMsgData, 1, true);
            this.iMsgSource = _is.Read(this.iMsgSource, 2, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iGameId, "iGameId");
            _ds.Display(this.vecMsgData, "vecMsgData");
            _ds.Display(this.iMsgSource, "iMsgSource");
        }
    }
}
