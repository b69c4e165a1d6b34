using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Both fields are required on read. iDstUin is a long, so tag 0 carries a 64-bit value here.
    /// </summary>
    public sealed class TMsgPushDealerSpeaking : Wup.Jce.JceStruct {
        public TMsgPushDealerSpeaking()
        {
        }

        private long _iDstUin = (long)0;
        public long iDstUin {
            get {
                return _iDstUin;
            }
            set {
                _iDstUin = value;
            }
        }

        private string _sContent = string.Empty;
        public string sContent {
            get {
                return _sContent;
            }
            set {
                _sContent = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iDstUin, 0);
            _os.Write(this.sContent, 1);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iDstUin = _is.Read(this.iDstUin, 0, true);
            this.sContent = _is.Read(this.sContent, 1, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iDstUin, "iDstUin");
            _ds.Display(this.sContent, "sContent");
        }
    }
}
