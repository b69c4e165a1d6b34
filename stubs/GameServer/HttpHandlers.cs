// Game server stand-in: HTTP over TCP (MSGID_TRANSMIT_HTTPSVR, 61). The request is TTransHttpReq{httpReq = Jce
// THttpPackage{iVer, iSeq, stUid, nCmd, nGameId, vecData}, strURL}; the command is dispatched by its CMDID
// (Handlers.On(CMDID, ...)) and the answer goes back as TTransHttpRsp{httpRsp = THttpPackage with the same nCmd and
// the answer in vecData (empty when the command has no handler)}; the client fires it as the CMDID.
using System.Collections.Generic;
using MiniGameClientProto;
using MiniGameHttpProto;
using Wup.Jce;

namespace GameServer
{
    public static class HttpHandlers
    {
        public static void Register()
        {
            Handlers.On<TTransHttpReq>(MSGID.MSGID_TRANSMIT_HTTPSVR, Transmit);
        }

        private static TTransHttpRsp Transmit(Session session, TTransHttpReq req)
        {
            THttpPackage http = Session.Parse<THttpPackage>(req.httpReq.ToArray());
            Program.Log("uin " + http.stUid.lUin + " <- " + (CMDID)http.nCmd);
            JceStruct answer = Handlers.HandleCmd(session, http.nCmd, http.vecData.ToArray());

            THttpPackage reply = new THttpPackage();
            reply.iVer = http.iVer;
            reply.iSeq = http.iSeq;
            reply.stUid = http.stUid;
            reply.nCmd = http.nCmd;
            reply.nGameId = http.nGameId;
            reply.vecData = new List<byte>(answer != null ? Session.Bytes(answer) : new byte[0]);

            TTransHttpRsp rsp = new TTransHttpRsp();
            rsp.httpRsp = new List<byte>(Session.Bytes(reply));
            rsp.strURL = req.strURL;
            rsp.iCmdID = req.iCmdID;
            rsp.strExtData = req.strExtData;
            return rsp;
        }
    }
}
