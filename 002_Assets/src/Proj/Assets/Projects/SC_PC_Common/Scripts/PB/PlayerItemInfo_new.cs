/*
 * Describes one item a player holds: an id, a count and two time values, each a 32-bit int.
 * WriteTo emits them under tags 0 to 3, ReadFrom reads the same tags back as required, and Display
 * prints them by name.
 */
namespace MiniGameClientProto
{
    public sealed class TPlayerItemInfo : Wup.Jce.JceStruct
    {
        public TPlayerItemInfo()
        {
        }

        private int _iItemID;
        public int iItemID
        {
            get { return _iItemID; }
            set { _iItemID = (int)value; }
        }

        private int _iItemCount;
        public int iItemCount
        {
            get { return _iItemCount; }
            set { _iItemCount = (int)value; }
        }

        /// <summary>
        /// iExpireTime and iBuyTime are plain 32-bit ints; their unit and epoch are not fixed here,
        /// so callers must agree on them with the sender.
        /// </summary>
        private int _iExpireTime;
        public int iExpireTime
        {
            get { return _iExpireTime; }
            set { _iExpireTime = (int)value; }
        }

        private int _iBuyTime;
        public int iBuyTime
        {
            get { return _iBuyTime; }
            set { _iBuyTime = (int)value; }
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iItemID, 0);
            _os.Write(this.iItemCount, 1);
            _os.Write(this.iExpireTime, 2);
            _os.Write(this.iBuyTime, 3);
        }

        /// <summary>
        /// All four tags are required, so a stream that lacks any of them fails to decode instead
        /// of yielding a zeroed item.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iItemID = (int)_is.Read(this.iItemID, 0, true);
            this.iItemCount = (int)_is.Read(this.iItemCount, 1, true);
            this.iExpireTime = (int)_is.Read(this.iExpireTime, 2, true);
            this.iBuyTime = (int)_is.Read(this.iBuyTime, 3, true);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.iItemID, "iItemID");
            _jd.Display(this.iItemCount, "iItemCount");
            _jd.Display(this.iExpireTime, "iExpireTime");
            _jd.Display(this.iBuyTime, "iBuyTime");
        }
    }
}
