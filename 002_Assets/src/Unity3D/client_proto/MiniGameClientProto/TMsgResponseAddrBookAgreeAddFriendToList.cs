/*
 * Holds a short result code and a single FriendsTopProto.TFriendRichInfo profile, serialized with
 * Jce at tags 0 and 1. The code is required on read. The profile is optional, so a reply does not
 * need tag 1.
 */
using System.Text;
using Wup.Jce;


namespace MiniGameClientProto
{
    /// <summary>
    /// Message structure, expresses the struct variable of Jce
    /// </summary>
    public sealed class TMsgResponseAddrBookAgreeAddFriendToList : JceStruct
    {
        public TMsgResponseAddrBookAgreeAddFriendToList()
        {
        }

        private short _nResult = new short();
        public short nResult
        {
            get { return _nResult; }
            set { _nResult = value; }
        }

        /// <summary>
        /// A single nested struct, not a list as in TMsgResponseAddrBookAddFriendNotify. It is null
        /// until it is assigned or read.
        /// </summary>
        public FriendsTopProto.TFriendRichInfo stFriendProfile
        {
            get;
            set;
        }

        public override void WriteTo(JceOutputStream _os)
        {
            _os.Write(nResult, 0);
            _os.Write(stFriendProfile, 1);
        }

        public override void ReadFrom(JceInputStream _is)
        {
            nResult = (short)_is.Read(nResult, 0, true);
            stFriendProfile = (FriendsTopProto.TFriendRichInfo)_is.Read<FriendsTopProto.TFriendRichInfo>(stFriendProfile, 1, false);
        }

        public override void Display(StringBuilder _os, int _level)
        {
            JceDisplayer _ds = new JceDisplayer(_os, _level);
            _ds.Display(nResult, "nResult");
            _ds.Display<FriendsTopProto.TFriendRichInfo>(stFriendProfile, "stFriendProfile");
        }
    }

}
