/*
 * Carries TCMD_NOTIFY_DRAW_TURN with the same six tags as TCMD_NOTIFY_DRAW_RIVER: an int named
 * poker, the next action chair, three current-round amounts and a list of pot values. ReadFrom
 * requires only tags 0 and 1; the three amounts and the pot list may be absent. WriteTo, ReadFrom
 * and Display all list the fields in tag order.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_DRAW_TURN : JceStruct
    {
        private int _poker = 0;
        private int _nNextActionChair = 0;
        private long _nCurrentRoundCallAmount = 0;
        private long _nCurrentRoundRaiseWatermark = 0;
        private long _nCurrentRoundRaiseUpperLimit = 0;

        public TCMD_NOTIFY_DRAW_TURN()
        {
        }

        public int poker
        {
            get { return _poker; }
            set { _poker = value; }
        }

        public int nNextActionChair
        {
            get { return _nNextActionChair; }
            set { _nNextActionChair = value; }
        }

        public long nCurrentRoundCallAmount
        {
            get { return _nCurrentRoundCallAmount; }
            set { _nCurrentRoundCallAmount = value; }
        }

        public long nCurrentRoundRaiseWatermark
        {
            get { return _nCurrentRoundRaiseWatermark; }
            set { _nCurrentRoundRaiseWatermark = value; }
        }

        public long nCurrentRoundRaiseUpperLimit
        {
            get { return _nCurrentRoundRaiseUpperLimit; }
            set { _nCurrentRoundRaiseUpperLimit = value; }
        }

        /// <summary>
        /// Has no initializer, so it is null on a new instance. WriteTo sends whatever list is set
        /// here at tag 5.
        /// </summary>
        public List<long> vecPots
        {
            get;
            set;
        }

        /// <summary>
        /// Each field-to-tag pair must stay identical to the one in ReadFrom, because the peer
        /// decodes by tag number.
        /// </summary>
        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(poker, 0);
            _os.Write(nNextActionChair, 1);
            _os.Write(nCurrentRoundCallAmount, 2);
            _os.Write(nCurrentRoundRaiseWatermark, 3);
            _os.Write(nCurrentRoundRaiseUpperLimit, 4);
            _os.Write(vecPots, 5);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            poker = _is.Read(poker, 0, true);
            nNextActionChair = _is.Read(nNextActionChair, 1, true);
            // Tags 2 to 4 are optional. Each missing one leaves its property unchanged, which is 0
            // on a freshly built object.
            nCurrentRoundCallAmount = _is.Read(nCurrentRoundCallAmount, 2, false);
            nCurrentRoundRaiseWatermark = _is.Read(nCurrentRoundRaiseWatermark, 3, false);
            nCurrentRoundRaiseUpperLimit = _is.Read(nCurrentRoundRaiseUpperLimit, 4, false);
            // A missing tag 5 returns the list passed in, so vecPots may remain null.
            vecPots = (List<long>)_is.Read(vecPots, 5, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(poker, "poker");
            _dis.Display(nNextActionChair, "nNextActionChair");
            _dis.Display(nCurrentRoundCallAmount, "nCurrentRoundCallAmount");
            _dis.Display(nCurrentRoundRaiseWatermark, "nCurrentRoundRaiseWatermark");
            _dis.Display(nCurrentRoundRaiseUpperLimit, "nCurrentRoundRaiseUpperLimit");
            _dis.Display(vecPots, "vecPots");
        }
    }
}
