using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    public sealed class TMsgPushRoomEvent : Wup.Jce.JceStruct {
        public TMsgPushRoomEvent()
        {
        }

        /// <summary>
        /// Events under tag 0, required on read. The list is null on a new instance until set or
        /// read, and ReadFrom casts it to List&lt;TRoomEvent&gt;.
        /// </summary>
        public List<TRoomEvent> vecRoomEvent { get; set; }

        private short _nRoomId = (short)0;
        public short nRoomId {
            get {
                return _nRoomId;
            }
            set {
                _nRoomId = value;
            }
        }

        private short _nTableId = (short)0;
        public short nTableId {
            get {
                return _nTableId;
            }
            set {
                _nTableId = value;
            }
        }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.vecRoomEvent, 0);
            _os.Write(this.nRoomId, 1);
            _os.Write(this.nTableId, 2);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.vecRoomEvent = (List<TRoomEvent>) _is.Read(this.vecRoomEvent, 0, true);
            // The room and table ids are optional. When absent they keep their current values,
            // which is 0 on a new instance.
            this.nRoomId = _is.Read(this.nRoomId, 1, false);
            this.nTableId = _is.Read(this.nTableId, 2, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.vecRoomEvent, "vecRoomEvent");
            _ds.Display(this.nRoomId, "nRoomId");
            _ds.Display(this.nTableId, "nTableId");
        }
    }
}
