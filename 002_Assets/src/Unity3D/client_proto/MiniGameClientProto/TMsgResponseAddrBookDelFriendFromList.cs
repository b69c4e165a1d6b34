/*
 * Holds an int iDelFriendType and a long lUin, serialized with Jce at tags 0 and 1. Unlike most
 * responses here, it has no required field. Both reads are optional and pass the current values as
 * fallbacks, which are 0 on a new instance.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBookDelFriendFromList : JceStruct
    {
        public TMsgResponseAddrBookDelFriendFromList()
        {
        }

        private int _iDelFriendType = new int();
        public int iDelFriendType
        {
            get { return _iDelFriendType; }
            set { _iDelFriendType = value; }
        }

        private long _lUin = new long();
        public long lUin
        {
            get { return _lUin; }
            set { _lUin = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            // The tags must match ReadFrom: swapping tags 0 and 1 would pair each tag with a field
            // of a different width.
            _os.Write(iDelFriendType, 0);
            _os.Write(lUin, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            iDelFriendType = (int)_is.Read(iDelFriendType, 0, false);
            lUin = (long)_is.Read(lUin, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iDelFriendType, "iDelFriendType");
            _ds.Display(lUin, "lUin");
        }
    }

}
