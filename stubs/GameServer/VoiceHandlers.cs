// Game server stand-in: voice messages at a table. 93 hands out the voice service's auth key (random bytes, the voice
// servers' addresses as ints, expiry in an hour). 91 takes the file id of a recorded message (the file itself is in
// the voice stand-in's store) and pushes it as 92 to everyone at the sender's table, seated or watching, the sender
// included: the client shows a voice message only when it comes back from the server.
using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography;
using MiniGameClientProto;

namespace GameServer
{
    public static class VoiceHandlers
    {
        private const short RES_FAIL = 1;

        public static void Register()
        {
            Handlers.On<TMsgRequestGetApolloAuthKey>(MSGID.MSGID_GETAPOLLOUSERAUTHKEY, GetAuthKey);
            Handlers.On<TMsgRequestSendVoiceMsg>(MSGID.MSGID_SENDVOICEMSG, SendVoice);
        }

        private static TMsgResponseGetApolloAuthKey GetAuthKey(Session session, TMsgRequestGetApolloAuthKey req)
        {
            TMsgResponseGetApolloAuthKey rsp = new TMsgResponseGetApolloAuthKey();
            byte[] key = RandomNumberGenerator.GetBytes(32);
            int address = BitConverter.ToInt32(IPAddress.Loopback.GetAddressBytes(), 0);
            rsp.nResultID = session.User == null ? RES_FAIL : (short)0;
            rsp.iMainSvrId = rsp.iSlaveSvrId = 1;
            rsp.iMainSvrURL1 = rsp.iMainSvrURL2 = rsp.iSlaveSvrURL1 = rsp.iSlaveSvrURL2 = address;
            rsp.strAuthKey = Convert.ToBase64String(key);
            rsp.vecAuthKey = new List<byte>(key);
            rsp.iExpireTime = (int)(Boards.Now() + 3600);
            return rsp;
        }

        private static TMsgResponseSendVoiceMsg SendVoice(Session session, TMsgRequestSendVoiceMsg req)
        {
            TMsgResponseSendVoiceMsg rsp = new TMsgResponseSendVoiceMsg();
            uint uin = session.User != null ? session.User.Uin : 0;
            Board board = Boards.Current(uin);
            if (uin == 0 || board == null || string.IsNullOrEmpty(req.strFileId))
            {
                rsp.nResultID = RES_FAIL;
                return rsp;
            }
            TMsgPushVoiceMsg push = new TMsgPushVoiceMsg();
            push.strFileId = req.strFileId;
            push.uin = uin;
            push.sOpenId = session.User.OpenId;
            push.iSendTime = (int)Boards.Now();
            push.iVoiceDarution = req.iVoiceDarution;
            foreach (uint mate in Boards.Audience(board))
            {
                Session other = session.State.FindSession(mate);
                if (other != null)
                    other.Push(MSGID.MSGID_PUSH_VOICEMSG, push);
            }
            return rsp;
        }
    }
}
