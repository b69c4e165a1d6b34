using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Has the same two fields under the same tags 0 and 1 as TMsgPushSpeedTest, both required. The
    /// ack carries no vecSpeed list.
    /// </summary>
    public sealed class TMsgPushSpeedTestAck : Wup.Jce.JceStruct {
        public TMsgPushSpeedTestAck()
        {
        }

        private int _iSec = (int)0;
        public int iSec {
            get {
                return _iSec;
            }
            set {
                _iSec = value;
            }
        }

        private int _iUSec = (int)0;
        public int iUSec {
            get {
                return _iUSec;
            }
            set {
                _iUSec = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iSec, 0);
            _os.Write(this.iUSec, 1);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iSec = _is.Read(this.iSec, 0, true);
            this.iUSec = _is.Read(this.iUSec, 1, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iSec, "iSec");
            _ds.Display(this.iUSec, "iUSec");
        }
    }
}
