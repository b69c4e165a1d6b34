/*
 * Carries a short result code at tag 0, a long request time at tag 1 and a list of TGroupNotify at
 * tag 2, written and read in that order. On read the code and the list are required while the time
 * is optional. That differs from TMsgResponeAddrBookDynamic, where the list is optional.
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
    public sealed class TMsgResponeAddrBookGroupNotify : JceStruct
    {
        public TMsgResponeAddrBookGroupNotify()
        {
        }

        private short _nResultID = new short();
        public short nResultID
        {
            get { return _nResultID; }
            set { _nResultID = value; }
        }

        private long _lReqTime = new long();
        public long lReqTime
        {
            get { return _lReqTime; }
            set { _lReqTime = value; }
        }

        public List<TGroupNotify> vecGroupMsgList
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResultID, 0);
            _os.Write(lReqTime, 1);
            _os.Write(vecGroupMsgList, 2);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResultID = (short)_is.Read(nResultID, 0, true);
            lReqTime = (long)_is.Read(lReqTime, 1, false);
            // Required, unlike tag 1 just above, so incoming data must include the notification
            // list.
            vecGroupMsgList = (List<TGroupNotify>)_is.Read<List<TGroupNotify>>(vecGroupMsgList, 2, true);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResultID, "nResultID");
            _ds.Display(lReqTime, "lReqTime");
            _ds.Display<TGroupNotify>(vecGroupMsgList, "vecGroupMsgList");
        }
    }

}
