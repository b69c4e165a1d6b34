/*
 * Pairs a long item id with a long count and serializes them under tags 0 and 1, both required on
 * read; lists of these entries sit inside TGiftDesc.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Text;

    public sealed class TGiftItemInfo : JceStruct
    {
        private long _uiItemID;
        private long _lCount;

        public TGiftItemInfo()
        {
        }

        public long uiItemID
        {
            get
            {
                return this._uiItemID;
            }
            set
            {
                this._uiItemID = value;
            }
        }

        public long lCount
        {
            get
            {
                return this._lCount;
            }
            set
            {
                this._lCount = value;
            }
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.uiItemID, "uiItemID");
            displayer.Display(this.lCount, "lCount");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Both tags are required here, in contrast to the all-optional TGiftDesc that holds
            // these entries.
            this.uiItemID = _is.Read(this.uiItemID, 0, true);
            this.lCount = _is.Read(this.lCount, 1, true);
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.uiItemID, 0);
            _os.Write(this.lCount, 1);
        }
    }
}
