/*
 * Carries one player's per-round figures: a 64-bit id, a nickname, a round coin count, buy-in
 * chips, a history value and a face URL. WriteTo emits them under tags 0 to 5, ReadFrom reads the
 * same tags, and Display prints them by name.
 */
namespace MiniGameClientProto
{
    public sealed class TPlayerRoundInfo : Wup.Jce.JceStruct
    {
        public TPlayerRoundInfo()
        {
        }

        private long _lUin;
        public long lUin
        {
            get { return _lUin; }
            set { _lUin = (long)value; }
        }

        private string _gameNickName = string.Empty;
        public string gameNickName
        {
            get { return _gameNickName; }
            set { _gameNickName = (string)value; }
        }

        /// <summary>
        /// roundCoin, buyinChips and roundCoinHistory are 32-bit ints, so each is limited to
        /// -2147483648 to 2147483647 and may be negative.
        /// </summary>
        private int _roundCoin;
        public int roundCoin
        {
            get { return _roundCoin; }
            set { _roundCoin = (int)value; }
        }

        private int _buyinChips;
        public int buyinChips
        {
            get { return _buyinChips; }
            set { _buyinChips = (int)value; }
        }

        private int _roundCoinHistory;
        public int roundCoinHistory
        {
            get { return _roundCoinHistory; }
            set { _roundCoinHistory = (int)value; }
        }

        private string _strfaceUrl = string.Empty;
        public string strfaceUrl
        {
            get { return _strfaceUrl; }
            set { _strfaceUrl = (string)value; }
        }

        /// <summary>
        /// Writes all six fields, even though the reader treats each of them as optional.
        /// </summary>
        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.lUin, 0);
            _os.Write(this.gameNickName, 1);
            _os.Write(this.roundCoin, 2);
            _os.Write(this.buyinChips, 3);
            _os.Write(this.roundCoinHistory, 4);
            _os.Write(this.strfaceUrl, 5);
        }

        /// <summary>
        /// Every tag is read as optional, unlike the other structs here, so any subset of the six
        /// fields decodes; a missing field keeps the value passed in, which on a fresh instance is
        /// 0 or an empty string.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.lUin = (long)_is.Read(this.lUin, 0, false);
            this.gameNickName = (string)_is.Read(this.gameNickName, 1, false);
            this.roundCoin = (int)_is.Read(this.roundCoin, 2, false);
            this.buyinChips = (int)_is.Read(this.buyinChips, 3, false);
            this.roundCoinHistory = (int)_is.Read(this.roundCoinHistory, 4, false);
            this.strfaceUrl = (string)_is.Read(this.strfaceUrl, 5, false);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.lUin, "lUin");
            _jd.Display(this.gameNickName, "gameNickName");
            _jd.Display(this.roundCoin, "roundCoin");
            _jd.Display(this.buyinChips, "buyinChips");
            _jd.Display(this.roundCoinHistory, "roundCoinHistory");
            _jd.Display(this.strfaceUrl, "strfaceUrl");
        }
    }
}
