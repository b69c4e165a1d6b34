// Game server stand-in: login (3) and hello (1). The login finds the user of the open id in
// TMsgRequestLogin.sOpenLoginInfo, making a new one with the next uin, and answers nResultID 0 and lUin.
using System;
using MiniGameClientProto;
using Wup.Jce;

namespace GameServer
{
    public static class LoginHandlers
    {
        private const short RES_Err_LoginUinErr = 305;  // 账号错误 (Const.RES_Err_LoginUinErr)

        public static void Register()
        {
            Handlers.On<TMsgRequestLogin>(MSGID.MSGID_LOGIN, Login);
            Handlers.On<TMsgRequestHello>(MSGID.MSGID_HELLO, Hello);
        }

        private static TMsgResponseLogin Login(Session session, TMsgRequestLogin req)
        {
            TMsgResponseLogin rsp = new TMsgResponseLogin();
            TOpenFlatFormLoginInfo login = req.sOpenLoginInfo;
            if (login == null || string.IsNullOrEmpty(login.sOpenID))
            {
                rsp.nResultID = RES_Err_LoginUinErr;
                return rsp;
            }
            session.User = session.State.Login(login.sOpenID, login.sAccessToken);
            session.State.SetOnline(session.User, session);
            Program.Log("login " + login.sOpenID + " -> uin " + session.User.Uin);
            rsp.nResultID = 0;
            rsp.lUin = session.User.Uin;
            return rsp;
        }

        private static TMsgResponseHello Hello(Session session, TMsgRequestHello req)
        {
            TMsgResponseHello rsp = new TMsgResponseHello();
            rsp.nResultID = 0;
            rsp.iTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            return rsp;
        }
    }
}
