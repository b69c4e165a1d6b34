// Game server stand-in: the table's requests, for the board the player is at (Boards.Current). 11 PLAYDATA carries a
// SoMsg{nVer 3, nCmd CmdType.CMD_REQUEST_*, the request's bytes}: the dealer answers with pushes only (TableGame);
// 26 host start, 9 stand up (leave the table), 35 stand up to watch are answered under their own ids.
using System.Collections.Generic;
using MiniGameClientProto;
using MiniGameProtoTexas;
using Wup.Jce;

namespace GameServer
{
    public static class TableHandlers
    {
        public static void Register()
        {
            Handlers.On<TMsgRequestPlayData>(MSGID.MSGID_PLAYDATA, PlayData);
            Handlers.On<TMsgRequestHostStartGame>(MSGID.MSGID_HOST_START_GAME, HostStart);
            Handlers.On<TMsgRequestStandUp>(MSGID.MSGID_STANDUP, StandUp);
            Handlers.On<TMsgRequestStandUp2View>(MSGID.MSGID_STANDUP2VIEW, StandUp2View);
        }

        private static JceStruct PlayData(Session session, TMsgRequestPlayData req)
        {
            SoMsg msg = Session.Parse<SoMsg>(req.strPlayData.ToArray());
            Board board = Boards.Current(session.User.Uin);
            Program.Log("uin " + session.User.Uin + " <- " + (CmdType)msg.nCmd + (board == null ? ", at no table" : ""));
            if (board != null)
                board.Game.Request(session, (CmdType)msg.nCmd, msg.vecMsgData.ToArray());
            return null;
        }

        private static TMsgResponseHostStartGame HostStart(Session session, TMsgRequestHostStartGame req)
        {
            Board board = Boards.ByRoom(req.nRoomID);
            if (board != null)
                return board.Game.HostStart(session);
            TMsgResponseHostStartGame rsp = new TMsgResponseHostStartGame();
            rsp.nResultID = 1;
            rsp.nRoomID = req.nRoomID;
            return rsp;
        }

        private static TMsgResponseStandUp StandUp(Session session, TMsgRequestStandUp req)
        {
            Board board = Boards.ByRoom(req.nRoomID);
            Boards.SetCurrent(session.User.Uin, null);
            if (board != null)
                return board.Game.StandUp(session);
            TMsgResponseStandUp rsp = new TMsgResponseStandUp();
            rsp.nRoomID = req.nRoomID;
            return rsp;
        }

        private static TMsgResponseStandUp2View StandUp2View(Session session, TMsgRequestStandUp2View req)
        {
            Board board = Boards.ByRoom(req.nRoomID);
            if (board != null)
                return board.Game.StandUp2View(session);
            TMsgResponseStandUp2View rsp = new TMsgResponseStandUp2View();
            rsp.nResultID = 1;
            rsp.stTableInfo = new TTableInfo();
            rsp.stTableInfo.vecPlayerList = new List<MiniGameClientProto.TPlayerInfo>();
            return rsp;
        }
    }
}
