/*
 * Holds a short result code and a list of TGroupBoardInfo entries, written at Jce tags 0 and 1.
 * They are read back with the code required and the list optional. Display prints the code and
 * then the list at the given indent level.
 */
using System.Collections.Generic;
using System.Text;
using Wup.Jce;

using System.Collections.Generic;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBookGroupBoard : JceStruct
    {
        public TMsgResponseAddrBookGroupBoard()
        {
        }

        private short _nResut = new short();
        public short nResut
        {
            get { return _nResut; }
            set { _nResut = value; }
        }

        public List<TGroupBoardInfo> vecGroupBoard
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResut, 0);
            _os.Write(vecGroupBoard, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResut = (short)_is.Read(nResut, 0, true);
            // Optional list read; the current value, null on a new instance, is passed as the
            // fallback.
            vecGroupBoard = (List<TGroupBoardInfo>)_is.Read<List<TGroupBoardInfo>>(vecGroupBoard, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResut, "nResut");
            _ds.Display<TGroupBoardInfo>(vecGroupBoard, "vecGroupBoard");
        }
    }

}
