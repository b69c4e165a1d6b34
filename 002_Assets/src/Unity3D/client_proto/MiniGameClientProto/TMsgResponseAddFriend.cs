/*
 * Wraps one int, iAddFriendRespType, as a Jce struct that is written and read at tag 0 and shown
 * by Display under its own name.
 */
using System.Text;
using Wup.Jce;

namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddFriend : JceStruct
    {
        public TMsgResponseAddFriend()
        {
        }

        private int _iAddFriendRespType = new int();
        public int iAddFriendRespType
        {
            get { return _iAddFriendRespType; }
            set { _iAddFriendRespType = value; }
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(iAddFriendRespType, 0);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            // Optional read: the current value, 0 on a new instance, is passed in as the fallback,
            // so the tag is not demanded.
            iAddFriendRespType = (int)_is.Read(iAddFriendRespType, 0, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(iAddFriendRespType, "iAddFriendRespType");
        }
    }

}
