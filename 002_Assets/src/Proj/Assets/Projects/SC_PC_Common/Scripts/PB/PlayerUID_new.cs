/*
 * Identifies a player by a 64-bit lUin, a game id and an open id string, serialized under tags 0,
 * 1 and 2 and printed by name through Display.
 */
namespace MiniGameClientProto
{
    public sealed class TPlayerUID : Wup.Jce.JceStruct
    {
        public TPlayerUID()
        {
        }

        private long _lUin;
        public long lUin
        {
            get { return _lUin; }
            set { _lUin = (long)value; }
        }

        private int _iGameID;
        public int iGameID
        {
            get { return _iGameID; }
            set { _iGameID = (int)value; }
        }

        private string _sOpenID = string.Empty;
        public string sOpenID
        {
            get { return _sOpenID; }
            set { _sOpenID = (string)value; }
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.lUin, 0);
            _os.Write(this.iGameID, 1);
            _os.Write(this.sOpenID, 2);
        }

        /// <summary>
        /// All three tags are required, so a stream missing the open id fails to decode, even
        /// though sOpenID defaults to an empty string in memory.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.lUin = (long)_is.Read(this.lUin, 0, true);
            this.iGameID = (int)_is.Read(this.iGameID, 1, true);
            this.sOpenID = (string)_is.Read(this.sOpenID, 2, true);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.lUin, "lUin");
            _jd.Display(this.iGameID, "iGameID");
            _jd.Display(this.sOpenID, "sOpenID");
        }
    }
}
