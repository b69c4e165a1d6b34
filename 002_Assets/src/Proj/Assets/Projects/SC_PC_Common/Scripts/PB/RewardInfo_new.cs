/*
 * Defines a reward as a placement plus the goods it grants. TRewardInfo holds iPlace and a list of
 * TRewardGoodsInfo entries, and each entry carries an id, a count, a name and an extra-info
 * string. Both are JCE structs whose WriteTo, ReadFrom and Display walk the fields in tag order.
 * Every tag is read as required, so a missing field at either level fails the decode.
 */
namespace MiniGameClientProto
{
    public sealed class TRewardGoodsInfo : Wup.Jce.JceStruct
    {
        public TRewardGoodsInfo()
        {
        }

        private int _iGoodsId;
        public int iGoodsId
        {
            get { return _iGoodsId; }
            set { _iGoodsId = (int)value; }
        }

        private int _iGoodsCount;
        public int iGoodsCount
        {
            get { return _iGoodsCount; }
            set { _iGoodsCount = (int)value; }
        }

        private string _sGoodsName = string.Empty;
        public string sGoodsName
        {
            get { return _sGoodsName; }
            set { _sGoodsName = (string)value; }
        }

        /// <summary>
        /// sGoodsExtInfo is an opaque string that is only carried and displayed, never parsed here.
        /// </summary>
        private string _sGoodsExtInfo = string.Empty;
        public string sGoodsExtInfo
        {
            get { return _sGoodsExtInfo; }
            set { _sGoodsExtInfo = (string)value; }
        }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iGoodsId, 0);
            _os.Write(this.iGoodsCount, 1);
            _os.Write(this.sGoodsName, 2);
            _os.Write(this.sGoodsExtInfo, 3);
        }

        /// <summary>
        /// The name and extra info are required too, so the sender must write them even when they
        /// are empty; an empty string still satisfies the tag.
        /// </summary>
        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iGoodsId = (int)_is.Read(this.iGoodsId, 0, true);
            this.iGoodsCount = (int)_is.Read(this.iGoodsCount, 1, true);
            this.sGoodsName = (string)_is.Read(this.sGoodsName, 2, true);
            this.sGoodsExtInfo = (string)_is.Read(this.sGoodsExtInfo, 3, true);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.iGoodsId, "iGoodsId");
            _jd.Display(this.iGoodsCount, "iGoodsCount");
            _jd.Display(this.sGoodsName, "sGoodsName");
            _jd.Display(this.sGoodsExtInfo, "sGoodsExtInfo");
        }
    }

    public sealed class TRewardInfo : Wup.Jce.JceStruct
    {
        public TRewardInfo()
        {
        }

        /// <summary>
        /// iPlace goes under required tag 0; no range is checked here.
        /// </summary>
        private int _iPlace;
        public int iPlace
        {
            get { return _iPlace; }
            set { _iPlace = (int)value; }
        }

        /// <summary>
        /// Starts null; ReadFrom fills it from required tag 1, with each element decoded using the
        /// TRewardGoodsInfo layout above.
        /// </summary>
        public System.Collections.Generic.List<TRewardGoodsInfo> vecGoodsInfo { get; set; }

        public override void WriteTo(Wup.Jce.JceOutputStream _os)
        {
            _os.Write(this.iPlace, 0);
            _os.Write(this.vecGoodsInfo, 1);
        }

        public override void ReadFrom(Wup.Jce.JceInputStream _is)
        {
            this.iPlace = (int)_is.Read(this.iPlace, 0, true);
            this.vecGoodsInfo = (System.Collections.Generic.List<TRewardGoodsInfo>)_is.Read(this.vecGoodsInfo, 1, true);
        }

        public override void Display(System.Text.StringBuilder _os, int _level)
        {
            Wup.Jce.JceDisplayer _jd = new Wup.Jce.JceDisplayer(_os, _level);
            _jd.Display(this.iPlace, "iPlace");
            _jd.Display(this.vecGoodsInfo, "vecGoodsInfo");
        }
    }
}
