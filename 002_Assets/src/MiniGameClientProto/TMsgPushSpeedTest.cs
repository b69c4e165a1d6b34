using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    /// <summary>
    /// All three fields are required on read. iSec and iUSec use tags 0 and 1, as in
    /// TMsgPushSpeedTestAck. vecSpeed at tag 2 is null until set or read.
    /// </summary>
    public sealed class TMsgPushSpeedTest : Wup.Jce.JceStruct {
        public TMsgPushSpeedTest()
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

        public List<TUserSpeed> vecSpeed { get; set; }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iSec, 0);
            _os.Write(this.iUSec, 1);
            _os.Write(this.vecSpeed, 2);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iSec = _is.Read(this.iSec, 0, true);
            this.iUSec = _is.Read(this.iUSec, 1, true);
            this.vecSpeed = (List<TUserSpeed>) _is.Read(this.vecSpeed, 2, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iSec, "iSec");
            _ds.Display(this.iUSec, "iUSec");
            _ds.Display(this.vecSpeed, "vecSpeed");
        }
    }
}
