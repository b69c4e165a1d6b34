using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    public sealed class TMsgPushFlashActivityState : Wup.Jce.JceStruct {
        public TMsgPushFlashActivityState()
        {
        }

        private int _activity_id = (int)0;
        public int activity_id {
            get {
                return _activity_id;
            }
            set {
                _activity_id = value;
            }
        }

        /// <summary>
        /// Raw bytes under tag 1, which ReadFrom requires. It is null on a new instance until set
        /// or read.
        /// </summary>
        public List<byte> vecBuf { get; set; }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.activity_id, 0);
            _os.Write(this.vecBuf, 1);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.activity_id = _is.Read(this.activity_id, 0, true);
            // The cast expects the stream to yield a List<byte> for tag 1.
            this.vecBuf = (List<byte>) _is.Read(this.vecBuf, 1, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.activity_id, "activity_id");
            _ds.Display(this.vecBuf, "vecBuf");
        }
    }
}
