/*
 * Builds a request that names a receiver by a nested TUid, with an int gift id and an open-id
 * string, serialized under tags 0 to 2, all required on read. The TUid writes its own fields
 * inside tag 0 through its WriteTo.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TSendGiftToFriendReq : JceStruct
    {
        private int _iGiftID;
        private string _sOpenID = "";

        public TSendGiftToFriendReq()
        {
        }

        /// <summary>
        /// Starts null and is the only nested struct here; ReadFrom replaces it with the TUid
        /// decoded from tag 0.
        /// </summary>
        public TUid stGiftReceiverUid { get; set; }

        public int iGiftID
        {
            get
            {
                return this._iGiftID;
            }
            set
            {
                this._iGiftID = value;
            }
        }

        public string sOpenID
        {
            get
            {
                return this._sOpenID;
            }
            set
            {
                this._sOpenID = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display<TUid>(this.stGiftReceiverUid, "stGiftReceiverUid");
            displayer.Display(this.iGiftID, "iGiftID");
            displayer.Display(this.sOpenID, "sOpenID");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // iGiftID is an int on this request, while TGiftDesc and TSenderInfo carry gift ids as
            // long.
            this.stGiftReceiverUid = (TUid)_is.Read<TUid>(this.stGiftReceiverUid, 0, true);
            this.iGiftID = _is.Read(this.iGiftID, 1, true);
            this.sOpenID = _is.Read(this.sOpenID, 2, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.stGiftReceiverUid, 0);
            _os.Write(this.iGiftID, 1);
            _os.Write(this.sOpenID, 2);
        }
    }
}
