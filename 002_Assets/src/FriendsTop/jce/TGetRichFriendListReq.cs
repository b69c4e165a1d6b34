/*
 * Builds a request with a long timestamp, a begin index, a count, an open id and a token,
 * serialized under tags 0 to 4, all required on read. Its field types and tags are identical to
 * TGetFriendStateListReq, so the two differ on the wire only in how they are used. Display,
 * ReadFrom and WriteTo visit the fields in the same tag order.
 */
namespace FriendsTopProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TGetRichFriendListReq : JceStruct
    {
        private long _lTimeStamp;
        private int _iBeginIdx;
        private int _iCount;
        /// <summary>
        /// sOpenId and sToken start empty rather than null, so a fresh request displays and writes
        /// empty strings until they are set.
        /// </summary>
        private string _sOpenId = "";
        private string _sToken = "";

        public TGetRichFriendListReq()
        {
        }

        public long lTimeStamp
        {
            get
            {
                return this._lTimeStamp;
            }
            set
            {
                this._lTimeStamp = value;
            }
        }

        public int iBeginIdx
        {
            get
            {
                return this._iBeginIdx;
            }
            set
            {
                this._iBeginIdx = value;
            }
        }

        public int iCount
        {
            get
            {
                return this._iCount;
            }
            set
            {
                this._iCount = value;
            }
        }

        public string sOpenId
        {
            get
            {
                return this._sOpenId;
            }
            set
            {
                this._sOpenId = value;
            }
        }

        public string sToken
        {
            get
            {
                return this._sToken;
            }
            set
            {
                this._sToken = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.lTimeStamp, "lTimeStamp");
            displayer.Display(this.iBeginIdx, "iBeginIdx");
            displayer.Display(this.iCount, "iCount");
            displayer.Display(this.sOpenId, "sOpenId");
            displayer.Display(this.sToken, "sToken");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Every tag is required, so none of these reads falls back to the value passed in.
            this.lTimeStamp = _is.Read(this.lTimeStamp, 0, true);
            this.iBeginIdx = _is.Read(this.iBeginIdx, 1, true);
            this.iCount = _is.Read(this.iCount, 2, true);
            this.sOpenId = _is.Read(this.sOpenId, 3, true);
            this.sToken = _is.Read(this.sToken, 4, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // Mirrors ReadFrom tag for tag, so a new field needs an unused tag number above 4,
            // added to ReadFrom, WriteTo and Display alike.
            _os.Write(this.lTimeStamp, 0);
            _os.Write(this.iBeginIdx, 1);
            _os.Write(this.iCount, 2);
            _os.Write(this.sOpenId, 3);
            _os.Write(this.sToken, 4);
        }
    }
}
