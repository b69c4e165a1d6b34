using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    /// <summary>
    /// A short id and a raw byte payload, both required on read. vecEventData is null until set or
    /// read, and the cast expects a List&lt;byte&gt;.
    /// </summary>
    public sealed class TMsgPushSngEvent : Wup.Jce.JceStruct {
        public TMsgPushSngEvent()
        {
        }

        private short _nSngEventID = (short)0;
        public short nSngEventID {
            get {
                return _nSngEventID;
            }
            set {
                _nSngEventID = value;
            }
        }

        public List<byte> vecEventData { get; set; }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.nSngEventID, 0);
            _os.Write(this.vecEventData, 1);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.nSngEventID = _is.Read(this.nSngEventID, 0, true);
            this.vecEventData = (List<byte>) _is.Read(this.vecEventData, 1, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.nSngEventID, "nSngEventID");
            _ds.Display(this.vecEventData, "vecEventData");
        }
    }
}
