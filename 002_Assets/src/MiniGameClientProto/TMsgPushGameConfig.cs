using System.Text;

namespace MiniGameClientProto {
    /// <summary>
    /// Area, room and face price at tags 0 to 2 are required on read. The delay settings and
    /// iCountForFreeDiamond at tags 3 to 6 are optional. When absent they keep their current value,
    /// which is 0 on a new instance.
    /// </summary>
    public sealed class TMsgPushGameConfig : Wup.Jce.JceStruct {
        public TMsgPushGameConfig()
        {
        }

        private int _iAreaID = (int)0;
        public int iAreaID {
            get {
                return _iAreaID;
            }
            set {
                _iAreaID = value;
            }
        }

        private int _iRoomID = (int)0;
        public int iRoomID {
            get {
                return _iRoomID;
            }
            set {
                _iRoomID = value;
            }
        }

        private int _iFacePrice = (int)0;
        public int iFacePrice {
            get {
                return _iFacePrice;
            }
            set {
                _iFacePrice = value;
            }
        }

        private int _iDelayTime = (int)0;
        public int iDelayTime {
            get {
                return _iDelayTime;
            }
            set {
                _iDelayTime = value;
            }
        }

        private int _iDelayTimeCost = (int)0;
        public int iDelayTimeCost {
            get {
                return _iDelayTimeCost;
            }
            set {
                _iDelayTimeCost = value;
            }
        }

        private int _iDelayNumLimit = (int)0;
        public int iDelayNumLimit {
            get {
                return _iDelayNumLimit;
            }
            set {
                _iDelayNumLimit = value;
            }
        }

        private int _iCountForFreeDiamond = (int)0;
        public int iCountForFreeDiamond {
            get {
                return _iCountForFreeDiamond;
            }
            set {
                _iCountForFreeDiamond = value;
            }
        }

        /// <summary>
        /// Keep each tag here equal to the one used for the same field in ReadFrom. A mismatch
        /// makes the peer decode a value into the wrong field.
        /// </summary>
        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.iAreaID, 0);
            _os.Write(this.iRoomID, 1);
            _os.Write(this.iFacePrice, 2);
            _os.Write(this.iDelayTime, 3);
            _os.Write(this.iDelayTimeCost, 4);
            _os.Write(this.iDelayNumLimit, 5);
            _os.Write(this.iCountForFreeDiamond, 6);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.iAreaID = _is.Read(this.iAreaID, 0, true);
            this.iRoomID = _is.Read(this.iRoomID, 1, true);
            this.iFacePrice = _is.Read(this.iFacePrice, 2, true);
            // From here on the tags are optional, so a message that stops after tag 2 still
            // decodes. A new required tag would make such messages fail.
            this.iDelayTime = _is.Read(this.iDelayTime, 3, false);
            this.iDelayTimeCost = _is.Read(this.iDelayTimeCost, 4, false);
            this.iDelayNumLimit = _is.Read(this.iDelayNumLimit, 5, false);
            this.iCountForFreeDiamond = _is.Read(this.iCountForFreeDiamond, 6, false);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.iAreaID, "iAreaID");
            _ds.Display(this.iRoomID, "iRoomID");
            _ds.Display(this.iFacePrice, "iFacePrice");
            _ds.Display(this.iDelayTime, "iDelayTime");
            _ds.Display(this.iDelayTimeCost, "iDelayTimeCost");
            _ds.Display(this.iDelayNumLimit, "iDelayNumLimit");
            _ds.Display(this.iCountForFreeDiamond, "iCountForFreeDiamond");
        }
    }
}
