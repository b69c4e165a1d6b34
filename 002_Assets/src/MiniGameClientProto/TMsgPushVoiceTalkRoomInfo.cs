using System.Text;
using System.Collections.Generic;

namespace MiniGameClientProto {
    /// <summary>
    /// All three fields are required on read, so a message missing any of tags 0 to 2 fails to
    /// decode.
    /// </summary>
    public sealed class TMsgPushVoiceTalkRoomInfo : Wup.Jce.JceStruct {
        public TMsgPushVoiceTalkRoomInfo()
        {
        }

        private long _lApolloRoomId = (long)0;
        public long lApolloRoomId {
            get {
                return _lApolloRoomId;
            }
            set {
                _lApolloRoomId = value;
            }
        }

        /// <summary>
        /// stMyRoomInfo and vecRoomMember start null and are filled only by a setter or ReadFrom.
        /// The casts there expect a TApolloUserInfo and a list of them.
        /// </summary>
        public TApolloUserInfo stMyRoomInfo { get; set; }

        public List<TApolloUserInfo> vecRoomMember { get; set; }

        override public void WriteTo(Wup.Jce.JceOutputStream _os) {
            _os.Write(this.lApolloRoomId, 0);
            _os.Write(this.stMyRoomInfo, 1);
            _os.Write(this.vecRoomMember, 2);
        }
        
        override public void ReadFrom(Wup.Jce.JceInputStream _is) {
            this.lApolloRoomId = _is.Read(this.lApolloRoomId, 0, true);
            this.stMyRoomInfo = (TApolloUserInfo) _is.Read(this.stMyRoomInfo, 1, true);
            this.vecRoomMember = (List<TApolloUserInfo>) _is.Read(this.vecRoomMember, 2, true);
        }

        override public void Display(StringBuilder _os, int _level) {
            Wup.Jce.JceDisplayer _ds = new Wup.Jce.JceDisplayer(_os, _level);
            _ds.Display(this.lApolloRoomId, "lApolloRoomId");
            _ds.Display(this.stMyRoomInfo, "stMyRoomInfo");
            _ds.Display(this.vecRoomMember, "vecRoomMember");
        }
    }
}
