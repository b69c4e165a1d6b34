/*
 * Encodes nZoneID, nRoomID and nTableID as shorts plus the string sTableKey as Jce tags 0 to 3,
 * all required on read. The same four values appear in TMsgRequestSitDown, but there sTableKey is
 * tag 6, while here the tags run without gaps, so the two layouts differ.
 */
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// 解锁桌子
    /// </summary>
    public sealed class TMsgRequestUnLockTable : JceStruct
    {
        private short _nZoneID = (short)0;
        private short _nRoomID = (short)0;
        private short _nTableID = (short)0;
        /// <summary>
        /// Defaults to string.Empty; WriteTo always emits it, and ReadFrom reads tag 3 as required.
        /// </summary>
        private string _sTableKey = string.Empty;

        public TMsgRequestUnLockTable()
        {
        }

        public short nZoneID
        {
            get
            {
                return this._nZoneID;
            }
            set
            {
                this._nZoneID = value;
            }
        }

        public short nRoomID
        {
            get
            {
                return this._nRoomID;
            }
            set
            {
                this._nRoomID = value;
            }
        }

        public short nTableID
        {
            get
            {
                return this._nTableID;
            }
            set
            {
                this._nTableID = value;
            }
        }

        public string sTableKey
        {
            get
            {
                return this._sTableKey;
            }
            set
            {
                this._sTableKey = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.nZoneID, 0);
            _os.Write(this.nRoomID, 1);
            _os.Write(this.nTableID, 2);
            _os.Write(this.sTableKey, 3);
        }

        /// <summary>
        /// All four reads pass true and run in the same tag order WriteTo uses.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            this.nZoneID = _is.Read(this.nZoneID, 0, true);
            this.nRoomID = _is.Read(this.nRoomID, 1, true);
            this.nTableID = _is.Read(this.nTableID, 2, true);
            this.sTableKey = _is.Read(this.sTableKey, 3, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.nZoneID, "nZoneID");
            jceDisplayer.Display(this.nRoomID, "nRoomID");
            jceDisplayer.Display(this.nTableID, "nTableID");
            jceDisplayer.Display(this.sTableKey, "sTableKey");
        }
    }
}
