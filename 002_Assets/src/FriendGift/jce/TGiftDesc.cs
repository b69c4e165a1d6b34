/*
 * Describes one gift with a long id, three strings, an int action type and a list of TGiftItemInfo
 * entries, serialized under tags 0 to 5. Unlike most types here, every tag is optional on read, so
 * a sparse payload leaves the missing fields at the values they held before. The list is the only
 * nested part, and each entry reads and writes itself through the stream. Instances appear as map
 * values in TGetReceivedGiftListRsp.
 */
namespace FriendGiftProto
{
    using Wup.Jce;
    using System.Collections.Generic;
    using System.Text;

    public sealed class TGiftDesc : JceStruct
    {
        private long _lGiftID;
        /// <summary>
        /// The three strings start empty rather than null, so none of them is null on a fresh
        /// instance.
        /// </summary>
        private string _sGiftDetailDesc = "";
        private string _sPromptMsgTemplate = "";
        private string _sGiftCoinURL = "";
        private int _iActionType;

        public TGiftDesc()
        {
        }

        public long lGiftID
        {
            get
            {
                return this._lGiftID;
            }
            set
            {
                this._lGiftID = value;
            }
        }

        public string sGiftDetailDesc
        {
            get
            {
                return this._sGiftDetailDesc;
            }
            set
            {
                this._sGiftDetailDesc = value;
            }
        }

        public string sPromptMsgTemplate
        {
            get
            {
                return this._sPromptMsgTemplate;
            }
            set
            {
                this._sPromptMsgTemplate = value;
            }
        }

        public string sGiftCoinURL
        {
            get
            {
                return this._sGiftCoinURL;
            }
            set
            {
                this._sGiftCoinURL = value;
            }
        }

        public int iActionType
        {
            get
            {
                return this._iActionType;
            }
            set
            {
                this._iActionType = value;
            }
        }

        /// <summary>
        /// Starts null and is filled only by assignment or by ReadFrom when tag 5 is present.
        /// </summary>
        public List<TGiftItemInfo> vecGiftItems { get; set; }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer displayer = new JceDisplayer(_os, _level);
            displayer.Display(this.lGiftID, "lGiftID");
            displayer.Display(this.sGiftDetailDesc, "sGiftDetailDesc");
            displayer.Display(this.sPromptMsgTemplate, "sPromptMsgTemplate");
            displayer.Display(this.sGiftCoinURL, "sGiftCoinURL");
            displayer.Display(this.iActionType, "iActionType");
            displayer.Display<TGiftItemInfo>(this.vecGiftItems, "vecGiftItems");
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Every flag is false, so a missing tag keeps the value passed in, and reading into a
            // reused instance can carry values over from its earlier contents.
            this.lGiftID = _is.Read(this.lGiftID, 0, false);
            this.sGiftDetailDesc = _is.Read(this.sGiftDetailDesc, 1, false);
            this.sPromptMsgTemplate = _is.Read(this.sPromptMsgTemplate, 2, false);
            this.sGiftCoinURL = _is.Read(this.sGiftCoinURL, 3, false);
            this.iActionType = _is.Read(this.iActionType, 4, false);
            this.vecGiftItems = (List<TGiftItemInfo>)_is.Read<List<TGiftItemInfo>>(this.vecGiftItems, 5, false);
        }

        /// <summary>
        /// Tags must match ReadFrom; the string fields are written as they stand, including empty
        /// ones.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.lGiftID, 0);
            _os.Write(this.sGiftDetailDesc, 1);
            _os.Write(this.sPromptMsgTemplate, 2);
            _os.Write(this.sGiftCoinURL, 3);
            _os.Write(this.iActionType, 4);
            _os.Write(this.vecGiftItems, 5);
        }
    }
}
