/*
 * Packages a byte list, strPlayData, with an integer iSeq for Jce encoding at tags 0 and 1; only
 * tag 0 is required when decoding.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// 牌局数据上报
    /// </summary>
    public sealed class TMsgRequestPlayData : JceStruct
    {
        private int _iSeq = (int)0;

        public TMsgRequestPlayData()
        {
        }

        /// <summary>
        /// A List&lt;byte&gt; with no initializer, so it is null until assigned or decoded, and it
        /// is written through the object overload of Write.
        /// </summary>
        public List<byte> strPlayData { get; set; }

        public int iSeq
        {
            get
            {
                return this._iSeq;
            }
            set
            {
                this._iSeq = value;
            }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write((object)this.strPlayData, 0);
            _os.Write(this.iSeq, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            this.strPlayData = (List<byte>)_is.Read<List<byte>>((object)this.strPlayData, 0, true);
            // iSeq is optional: when tag 1 is absent, the current value, 0 on a fresh instance, is
            // the fallback.
            this.iSeq = _is.Read(this.iSeq, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer jceDisplayer = new JceDisplayer(_os, _level);
            jceDisplayer.Display<byte>((IList<byte>)this.strPlayData, "strPlayData");
            jceDisplayer.Display(this.iSeq, "iSeq");
        }
    }
}
