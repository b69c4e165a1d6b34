/*
 * Carries a short result code and a list of TFindFriendAndGroupMsg entries, written at Jce tags 0
 * and 1. They are read back with the code required and the list optional. Display prints both in
 * tag order.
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
    public sealed class TMsgResponseAddrBookFindFriendAndGroup : JceStruct
    {
        public TMsgResponseAddrBookFindFriendAndGroup()
        {
        }

        private short _nResult = new short();
        public short nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        /// <summary>
        /// Holds a list of TFindFriendAndGroupMsg, not a single entry. It is null on a new instance
        /// until it is assigned or read.
        /// </summary>
        public List<TFindFriendAndGroupMsg> stFindFriendAndGroup
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResult, 0);
            // Tag 1 pairs with the read in ReadFrom, so the two must change together.
            _os.Write(stFindFriendAndGroup, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResult = (short)_is.Read(nResult, 0, true);
            stFindFriendAndGroup = (List<TFindFriendAndGroupMsg>)_is.Read<List<TFindFriendAndGroupMsg>>(stFindFriendAndGroup, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResult, "nResult");
            _ds.Display<TFindFriendAndGroupMsg>(stFindFriendAndGroup, "stFindFriendAndGroup");
        }
    }

}
