using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Tags 0 to 4 are required on read. Only iVoiceDarution at tag 5 may be absent; it then keeps
    /// its current value, 0 on a new instance.
    /// </summary>
    public sealed class TMsgPushVoiceMsg : Wup.Jce.JceStruct {
        public TMsgPushVoiceMsg()
        {
        }

        private string _strFileId = string.Empty;
        public string strFileId {
            get {
                return _strFileId;
            }
            set {
                _strFileId = value;
            }
        }

        private int _uidtype = (int)0;
        public int uidtype {
            get {
                return _uidtype;
            }
            set {
                _uidtype = value;
            }
        }

        private long _uin = (long)0;
        public long uin {
            get {
                return _uin;
            }
            set {
                _uin = value;
            }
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

        private int _iSendTime = (int)0;
        public int iSendTime {
            get {
                return _iSendTime;
            }
            set {
                _iSendTime = value;
            }
        }

        private int _iVoiceDarution = (int)0;
        public int iVoiceDarution {
            get {
                return _iVoiceDarution;
            }
            set {
                _iVoiceDarution = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.strFileId, 0);
            _os.Write(this.uidtype, 1);
            // uidtype, uin and sOpenId are separate fields. None of them is derived from another
            // here, so each must be set on its own.
            _os.Write(this.uin, 2);
            _os.Write(this.sOpenId, 3);
            _os.Write(this.iSendTime, 4);
            _os.Write(this.iVoiceDarution, 5);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.strFileId = _is.Read(this.strFileId, 0, true);
            this.uidtype = _is.Read(this.uidtype, 1, true);
            this.uin = _is.Read(this.uin, 2, true);
            this.sOpenId = _is.Read(this.sOpenId, 3, true);
            this.iSendTime = _is.Read(this.iSendTime, 4, true);
            this.iVoiceDarution = _is.Read(this.iVoiceDarution, 5, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.strFileId, "strFileId");
            _ds.Display(this.uidtype, "uidtype");
            _ds.Display(this.uin, "uin");
            _ds.Display(this.sOpenId, "sOpenId");
            _ds.Display(this.iSendTime, "iSendTime");
            _ds.Display(this.iVoiceDarution, "iVoiceDarution");
        }
    }
}
