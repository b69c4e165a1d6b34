using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Source, target, interaction id and reason at tags 0 to 3 are required on read. Only
    /// strSrcNick at tag 4 may be absent.
    /// </summary>
    public sealed class TMsgPushInteract : Wup.Jce.JceStruct {
        public TMsgPushInteract()
        {
        }

        private int _iSrcUin = (int)0;
        public int iSrcUin {
            get {
                return _iSrcUin;
            }
            set {
                _iSrcUin = value;
            }
        }

        private int _iDstUin = (int)0;
        public int iDstUin {
            get {
                return _iDstUin;
            }
            set {
                _iDstUin = value;
            }
        }

        private int _iInteractID = (int)0;
        public int iInteractID {
            get {
                return _iInteractID;
            }
            set {
                _iInteractID = value;
            }
        }

        private int _iInteractReason = (int)0;
        public int iInteractReason {
            get {
                return _iInteractReason;
            }
            set {
                _iInteractReason = value;
            }
        }

        private string _strSrcNick = string.Empty;
        public string strSrcNick {
            get {
                return _strSrcNick;
            }
            set {
                _strSrcNick = value;
            }
        }

        /// <summary>
        /// Keep these tags equal to those in ReadFrom. The peer maps each value to a field by its
        /// tag number.
        /// </summary>
        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iSrcUin, 0);
            _os.Write(this.iDstUin, 1);
            _os.Write(this.iInteractID, 2);
            _os.Write(this.iInteractReason, 3);
            _os.Write(this.strSrcNick, 4);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iSrcUin = _is.Read(this.iSrcUin, 0, true);
            this.iDstUin = _is.Read(this.iDstUin, 1, true);
            this.iInteractID = _is.Read(this.iInteractID, 2, true);
            this.iInteractReason = _is.Read(this.iInteractReason, 3, true);
            // When tag 4 is missing, the nick keeps its current value, an empty string on a new
            // instance. So an empty nick can mean the sender left it out.
            this.strSrcNick = _is.Read(this.strSrcNick, 4, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iSrcUin, "iSrcUin");
            _ds.Display(this.iDstUin, "iDstUin");
            _ds.Display(this.iInteractID, "iInteractID");
            _ds.Display(this.iInteractReason, "iInteractReason");
            _ds.Display(this.strSrcNick, "strSrcNick");
        }
    }
}
