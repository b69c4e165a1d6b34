/*
 * Serializes an int named poker at tag 0 and a nested TDrawInfo struct at tag 1. ReadFrom treats
 * both tags as required, and Display prints them in tag order.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameProtoTexas
{
    public sealed class TCMD_NOTIFY_DRAW_OWNER : JceStruct
    {
        private int _poker = 0;

        public TCMD_NOTIFY_DRAW_OWNER()
        {
        }

        public int poker
        {
            get { return _poker; }
            set { _poker = value; }
        }

        /// <summary>
        /// Null until set. ReadFrom casts the object returned for tag 1 to TDrawInfo.
        /// </summary>
        public TDrawInfo stDraw
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(poker, 0);
            _os.Write(stDraw, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            poker = _is.Read(poker, 0, true);
            stDraw = (TDrawInfo)_is.Read(stDraw, 1, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _dis = new JceDisplayer(_os, _level);
            _dis.Display(poker, "poker");
            _dis.Display(stDraw, "stDraw");
        }
    }
}
