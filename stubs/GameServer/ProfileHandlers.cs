// Game server stand-in: a change of one's profile (1600, TMsgRequestUserProfileModify wrapped in TMsgTransmitMsg). The
// hub's profile card edits only the signature: a new, non-empty one is kept and answered MODIFY_TYPE_SUCC; an empty
// or unchanged one is answered MODIFY_TYPE_FAIL. The signature goes out with the profiles (friends, rich info).
using System.Collections.Generic;
using MiniGameClientProto;

namespace GameServer
{
    public static class ProfileHandlers
    {
        private static readonly Dictionary<uint, string> signatures = new Dictionary<uint, string>();

        public static void Register()
        {
            lock (signatures)
                signatures.Clear();
            Handlers.On<TMsgTransmitMsg>(MSGID.MSGID_USERPROFILE_MODIFY, Modify);
        }

        public static string Signature(uint uin)
        {
            lock (signatures)
                return signatures.GetValueOrDefault(uin, "");
        }

        private static TMsgResponseUserProfileModify Modify(Session session, TMsgTransmitMsg msg)
        {
            TMsgRequestUserProfileModify req = Session.Parse<TMsgRequestUserProfileModify>(msg.vMsgData.ToArray());
            string sign = req.stUserProfile != null && req.stUserProfile.stOpenPlatProfile != null ? req.stUserProfile.stOpenPlatProfile.sSignature : "";
            TMsgResponseUserProfileModify rsp = new TMsgResponseUserProfileModify();
            rsp.iUserProfileModifyRspType = (int)USERPROFILE_MODIFY_TYPE.MODIFY_TYPE_FAIL;
            lock (signatures)
            {
                if (!string.IsNullOrEmpty(sign) && sign != signatures.GetValueOrDefault(session.User.Uin, ""))
                {
                    signatures[session.User.Uin] = sign;
                    rsp.iUserProfileModifyRspType = (int)USERPROFILE_MODIFY_TYPE.MODIFY_TYPE_SUCC;
                }
            }
            return rsp;
        }
    }
}
