/*
 * Encodes a request holding two integers, iMTTID under Jce tag 0 and iBuyType under tag 1, both
 * read as required; Display lists them in the same order.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// 比赛场重购/增购
    /// </summary>
    public sealed class TMsgRequestMTTRebuyAddOn : JceStruct
    {
        private int _iMTTID = (int)0;
        /// <summary>
        /// A plain int with no range check in this class; whatever value is set is written
        /// unchanged under tag 1.
        /// </summary>
        private int _iBuyType = (int)0;

        public TMsgRequestMTTRebuyAddOn()
        {
        }

        public int iMTTID
        {
            get
            {
                return this._iMTTID;
            }
            set
            {
                this._iMTTID = value;
            }
        }

        public int iBuyType
        {
            get
            {
                return this._iBuyType;
            }
            set
            {
                this._iBuyType = value;
            }
        }

        /// <summary>
        /// Tags 0 and 1 must stay in step with ReadFrom, which reads both as required and in this
        /// same order.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(this.iMTTID, 0);
            _os.Write(this.iBuyType, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.iMTTID = _is.Read(this.iMTTID, 0, true);
            this.iBuyType = _is.Read(this.iBuyType, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display(this.iMTTID, "iMTTID");
            jceDisplayer.Display(this.iBuyType, "iBuyType");
        }
    }
}
