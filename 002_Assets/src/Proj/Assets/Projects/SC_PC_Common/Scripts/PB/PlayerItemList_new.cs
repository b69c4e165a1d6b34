/*
 * Pairs a player's iUin with the list of TPlayerItemInfo entries that player holds, and serializes
 * both under required tags 0 and 1. Each entry in the list uses the TPlayerItemInfo layout.
 */
namespace MiniGameClientProto
{
    public sealed class TPlayerItemList : Wup.Jce.JceStruct
    {
        public TPlayerItemList()
        {
        }

        private int _iUin;
        public int iUin
        {
            get { return _iUin; }
            set { _iUin = (int)value; }
        }

        /// <summary>
        /// Starts null; ReadFrom replaces it with the decoded list.
        /// </summary>
        public System.Collections.Generic.List<TPlayerItemInfo> vItemList { get; set; }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iUin, 0);
            _os.Write(this.vItemList, 1);
        }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iUin = (int)_is.Read(this.iUin, 0, true);
            this.vItemList = (System.Collections.Generic.List<TPlayerItemInfo>)_is.Read(this.vItemList, 1, true);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.iUin, "iUin");
            _jd.Display(this.vItemList, "vItemList");
        }
    }
}
