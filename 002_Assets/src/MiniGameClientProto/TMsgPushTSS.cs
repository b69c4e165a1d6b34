using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    /// <summary>
    /// sOpenId and the byte payload vecAntiData are both required on read. vecAntiData is null
    /// until set or read, and ReadFrom casts it to List&lt;byte&gt;.
    /// </summary>
    public sealed class TMsgPushTSS : Wup.Jce.JceStruct {
        public TMsgPushTSS()
        {
        }

        private string _sOpenId = string.Empty;
        public string sOpenId {
            get {
                return _sOpenId;
            }
            set {
                _sOpenId = value;
            }
        }

        public List<byte> vecAntiData { get; set; }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.sOpenId, 0);
            _os.Write(this.vecAntiData, 1);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.sOpenId = _is.Read(this.sOpenId, 0, true);
            this.vecAntiData = (List<byte>) _is.Read(this.vecAntiData, 1, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.sOpenId, "sOpenId");
            _ds.Display(this.vecAntiData, "vecAntiData");
        }
    }
}
