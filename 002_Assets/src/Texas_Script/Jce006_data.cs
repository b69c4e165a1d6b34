/*
 * Maps TCMD_NOTIFY_SHOW_PRIVATECARDS to and from Jce: a user id at tag 0, a list of ints at tag 1
 * and nShowType at tag 2. WriteTo and ReadFrom use matching tags, and Display lists the same
 * fields in that order.
 */
using System.Text;
using System.Collections.Generic;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_SHOW_PRIVATECARDS : JceStruct
    {
        private long _uiUin = 0;
        private int _nShowType = 0;

        public TCMD_NOTIFY_SHOW_PRIVATECARDS()
        {
        }

        public long uiUin
        {
            get { return _uiUin; }
            set { _uiUin = value; }
        }

        /// <summary>
        /// Has no initializer, so it is null until it is assigned or filled by ReadFrom.
        /// </summary>
        public List<int> vecPrivateCards
        {
            get;
            set;
        }

        public int nShowType
        {
            get { return _nShowType; }
            set { _nShowType = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(uiUin, 0);
            _os.Write(vecPrivateCards, 1);
            _os.Write(nShowType, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            uiUin = _is.Read(uiUin, 0, true);
            vecPrivateCards = (List<int>)_is.Read(vecPrivateCards, 1, true);
            // Only tag 2 is optional here; tags 0 and 1 pass true and are read as required.
            nShowType = _is.Read(nShowType, 2, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(uiUin, "uiUin");
            _dis.Display(vecPrivateCards, "vecPrivateCards");
            _dis.Display(nShowType, "nShowType");
        }
    }
}
