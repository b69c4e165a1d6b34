/*
 * Converts TCMD_NOTIFY_EXTENDEDTHINKING to and from Jce under tags 0 to 6. It holds a result code,
 * a chair, iThinkingTime, a nested TNextAction, lFinalCount, iCountForFreeDiamond and
 * iDelayTimeCost. Unlike the draw notifications, its ReadFrom marks every tag as required, so all
 * seven fields must be present in the stream. WriteTo and Display follow the same tag order.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_EXTENDEDTHINKING : JceStruct
    {
        private int _nResult = 0;
        private int _nChair = 0;
        private int _iThinkingTime = 0;
        /// <summary>
        /// This is the only 64-bit field; every other scalar here is an int.
        /// </summary>
        private long _lFinalCount = 0;
        private int _iCountForFreeDiamond = 0;
        private int _iDelayTimeCost = 0;

        public TCMD_NOTIFY_EXTENDEDTHINKING()
        {
        }

        public int nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        public int nChair
        {
            get { return _nChair; }
            set { _nChair = value; }
        }

        public int iThinkingTime
        {
            get { return _iThinkingTime; }
            set { _iThinkingTime = value; }
        }

        /// <summary>
        /// A nested struct at tag 3, between iThinkingTime at tag 2 and the long at tag 4. It is
        /// null until set or read.
        /// </summary>
        public TNextAction stNextAction
        {
            get;
            set;
        }

        public long lFinalCount
        {
            get { return _lFinalCount; }
            set { _lFinalCount = value; }
        }

        public int iCountForFreeDiamond
        {
            get { return _iCountForFreeDiamond; }
            set { _iCountForFreeDiamond = value; }
        }

        public int iDelayTimeCost
        {
            get { return _iDelayTimeCost; }
            set { _iDelayTimeCost = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResult, 0);
            _os.Write(nChair, 1);
            _os.Write(iThinkingTime, 2);
            _os.Write(stNextAction, 3);
            _os.Write(lFinalCount, 4);
            _os.Write(iCountForFreeDiamond, 5);
            _os.Write(iDelayTimeCost, 6);
        }

        /// <summary>
        /// All seven reads pass true as the required flag, so a stream that omits any field, even
        /// one of the trailing ones, will not decode.
        /// </summary>
        public override void ReadFrom(JceInputStream _is)
        {
            nResult = _is.Read(nResult, 0, true);
            nChair = _is.Read(nChair, 1, true);
            iThinkingTime = _is.Read(iThinkingTime, 2, true);
            // The current property value is passed in, and the returned object is cast to
            // TNextAction.
            stNextAction = (TNextAction)_is.Read(stNextAction, 3, true);
            lFinalCount = _is.Read(lFinalCount, 4, true);
            iCountForFreeDiamond = _is.Read(iCountForFreeDiamond, 5, true);
            iDelayTimeCost = _is.Read(iDelayTimeCost, 6, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(nResult, "nResult");
            _dis.Display(nChair, "nChair");
            _dis.Display(iThinkingTime, "iThinkingTime");
            _dis.Display(stNextAction, "stNextAction");
            _dis.Display(lFinalCount, "lFinalCount");
            _dis.Display(iCountForFreeDiamond, "iCountForFreeDiamond");
            _dis.Display(iDelayTimeCost, "iDelayTimeCost");
        }
    }
}
