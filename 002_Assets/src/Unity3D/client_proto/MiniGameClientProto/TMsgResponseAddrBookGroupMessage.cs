/*
 * Carries a short result code, an int group id, a group name string, a long request time and a
 * list of TGroupMessageProfile. WriteTo emits them at Jce tags 0 to 4 in declaration order.
 * ReadFrom reads the same tags with only the result code required. Display prints the fields in
 * that same order.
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
    public sealed class TMsgResponseAddrBookGroupMessage : JceStruct
    {
        public TMsgResponseAddrBookGroupMessage()
        {
        }

        private short _nResut = new short();
        public short nResut
        {
            get { return _nResut; }
            set { _nResut = value; }
        }

        private int _iGroupId = new int();
        public int iGroupId
        {
            get { return _iGroupId; }
            set { _iGroupId = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, so the fallback passed when tag 2 is read is
        /// empty, not null.
        /// </summary>
        private string _sGroupName = string.Empty;
        public string sGroupName
        {
            get { return _sGroupName; }
            set { _sGroupName = value; }
        }

        private long _lReqTime = new long();
        public long lReqTime
        {
            get { return _lReqTime; }
            set { _lReqTime = value; }
        }

        /// <summary>
        /// Unlike the other fields, this list has no initializer and is null on a new instance.
        /// </summary>
        public List<TGroupMessageProfile> msgLists
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResut, 0);
            _os.Write(iGroupId, 1);
            _os.Write(sGroupName, 2);
            _os.Write(lReqTime, 3);
            _os.Write(msgLists, 4);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Only tag 0 is required. Tags 1 to 4 are optional, each falling back to the value
            // passed in.
            nResut = (short)_is.Read(nResut, 0, true);
            iGroupId = (int)_is.Read(iGroupId, 1, false);
            sGroupName = (string)_is.Read(sGroupName, 2, false);
            lReqTime = (long)_is.Read(lReqTime, 3, false);
            msgLists = (List<TGroupMessageProfile>)_is.Read<List<TGroupMessageProfile>>(msgLists, 4, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResut, "nResut");
            _ds.Display(iGroupId, "iGroupId");
            _ds.Display(sGroupName, "sGroupName");
            _ds.Display(lReqTime, "lReqTime");
            _ds.Display<TGroupMessageProfile>(msgLists, "msgLists");
        }
    }

}
