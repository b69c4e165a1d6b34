using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Five short fields, all required on read. A message missing any of tags 0 to 4 fails to
    /// decode instead of falling back to 0. Each field holds only values from -32768 to 32767.
    /// </summary>
    public sealed class TMsgReSitDown : Wup.Jce.JceStruct {
        public TMsgReSitDown()
        {
        }

        private short _nZoneID = (short)0;
        public short nZoneID {
            get {
                return _nZoneID;
            }
            set {
                _nZoneID = value;
            }
        }

        private short _nRoomID = (short)0;
        public short nRoomID {
            get {
                return _nRoomID;
            }
            set {
                _nRoomID = value;
            }
        }

        private short _nTableID = (short)0;
        public short nTableID {
            get {
                return _nTableID;
            }
            set {
                _nTableID = value;
            }
        }

        private short _nSeatID = (short)0;
        public short nSeatID {
            get {
                return _nSeatID;
            }
            set {
                _nSeatID = value;
            }
        }

        private short _nGameState = (short)0;
        public short nGameState {
            get {
                return _nGameState;
            }
            set {
                _nGameState = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.nZoneID, 0);
            _os.Write(this.nRoomID, 1);
            _os.Write(this.nTableID, 2);
            _os.Write(this.nSeatID, 3);
            _os.Write(this.nGameState, 4);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.nZoneID = _is.Read(this.nZoneID, 0, true);
            this.nRoomID = _is.Read(this.nRoomID, 1, true);
            this.nTableID = _is.Read(this.nTableID, 2, true);
            this.nSeatID = _is.Read(this.nSeatID, 3, true);
            this.nGameState = _is.Read(this.nGameState, 4, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.nZoneID, "nZoneID");
            _ds.Display(this.nRoomID, "nRoomID");
            _ds.Display(this.nTableID, "nTableID");
            _ds.Display(this.nSeatID, "nSeatID");
            _ds.Display(this.nGameState, "nGameState");
        }
    }
}
