// Game server stand-in: the hub. Zone list (5), user rich info and balance (HTTP-over-TCP CMDIDs 2 and 3), all open
// boards (1395), notices (10500) and the sit-down (8) in the modes the client uses: open a board (101; 120 in a group)
// with name, zone, length and fund, paid from the balance; enter one by its six-digit password (115; 121 from the board
// list); take a seat at the table (111); come back to one's table (1, 3). Answered from Boards, Profiles and lobby.txt;
// the user's groups (1354) are GroupHandlers'.
using System.Collections.Generic;
using System.IO;
using MiniGame;
using MiniGameClientProto;
using MiniGameHttpProto;
using Wup.Jce;

namespace GameServer
{
    public static partial class LobbyHandlers
    {
        private const short MODE_CREATE = (short)SITDOWN_MODE.SITMODE_TELRONOR_CREATE_TABLE;
        private const short MODE_GROUP_CREATE = (short)SITDOWN_MODE.SITMODE_TELRONOR_GROUP_OPENGAME;
        private const short MODE_PASSWORD = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_ANSWER_INVITE;
        private const short MODE_GROUP_JOIN = (short)SITDOWN_MODE.SITMODE_TELRONOR_GROUP_JOINGAME;
        private const short MODE_CHOOSE_SEAT = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_CHOOSESEATES;
        private const short RES_Err_Invalid_Param = 1;  // Const.RES_Err_Invalid_Param
        private const short RES_Err_NoSeat = 7;         // Const.RES_Err_NoSeat: 该位置已经有人坐下了

        public static void Register()
        {
            Lobby.Load(Path.Combine(System.AppContext.BaseDirectory, "lobby.txt"));
            Boards.Clear();
            Profiles.Clear();
            Handlers.On<TMsgRequestListZone>(MSGID.MSGID_LISTZONE, ListZone);
            Handlers.On<TGetUserGameRichInfoReq>(CMDID.CMDID_GET_GAME_RICH_INFO, RichInfo);
            Handlers.On<TGetUserGameBallanceReq>(CMDID.CMDID_GET_GAME_BALLANCE, Ballance);
            Handlers.On<TMsgTransmitMsg>(MSGID.MSGID_GROUP_ALLBOARDMSG, AllBoard);
            Handlers.On<TGameMsgListReq>(MSGID.MSGID_GAMEMSG_USER_MSG_GET, Notices);
            Handlers.On<TMsgRequestSitDown>(MSGID.MSGID_SITDOWN, SitDown);
        }

        private static TMsgResponseListZone ListZone(Session session, TMsgRequestListZone req)
        {
            TMsgResponseListZone rsp = new TMsgResponseListZone();
            rsp.nResultID = 0;
            rsp.nGameID = req.nGameID;
            rsp.nTotalNum = (short)Lobby.Zones.Count;
            rsp.vecZoneList = Lobby.Zones;
            rsp.vecZoneLoadList = new List<TZoneLoadInfo>();
            rsp.iTimeStamp = Lobby.TimeStamp;
            rsp.vecGameTime = Lobby.GameTimes;
            rsp.iFundRate = Lobby.FundRate;
            return rsp;
        }

        private static TGetUserGameRichInfoResp RichInfo(Session session, TGetUserGameRichInfoReq req)
        {
            Profile profile = Profiles.Get((uint)req.reqUid.lUin);
            TUserGameInfo info = new TUserGameInfo();
            info.uid = req.reqUid;
            info.strName = profile.Name;
            info.lMoney = profile.Balance;
            info.lDiamondsNum = profile.Diamonds;
            info.sFaceUrl = "";
            info.strGameData = "";
            info.AllinData = new AllinDataInfo();
            info.vecHandCardData = new List<HandCardInfo>();
            info.vecMsgGameData = new List<byte>();
            info.stUserProfile = new UserProfileClient.TOpenPlatProfile();
            info.stUserProfile.sNickName = profile.Name;
            info.stUserProfile.sSignature = ProfileHandlers.Signature((uint)req.reqUid.lUin);
            info.stInfoExt = new MiniGameProtoTexas.TPlayerInfoExt();
            Careers.AddStatistics(info, (uint)req.reqUid.lUin);
            TGetUserGameRichInfoResp rsp = new TGetUserGameRichInfoResp();
            rsp.eResult = 0;
            rsp.stUserGameInfo = info;
            return rsp;
        }

        private static TGetUserGameBallanceResp Ballance(Session session, TGetUserGameBallanceReq req)
        {
            Profile profile = Profiles.Get(session.User.Uin);
            TGetUserGameBallanceResp rsp = new TGetUserGameBallanceResp();
            rsp.eResult = 0;
            rsp.lBallance = profile.Balance;
            rsp.eDiamondResult = 0;
            rsp.lDiamondBalance = profile.Diamonds;
            return rsp;
        }

        // 所有没结束的牌局
        private static TMsgResponseAddrBookGroupAllBoard AllBoard(Session session, TMsgTransmitMsg req)
        {
            TMsgResponseAddrBookGroupAllBoard rsp = new TMsgResponseAddrBookGroupAllBoard();
            rsp.nResut = 0;
            rsp.vecGroupBoard = new List<TGroupBoardInfo>();
            long now = Boards.Now();
            foreach (Board board in Boards.All())
            {
                if (board.IsOver(now))
                    continue;
                TGroupBoardInfo info = new TGroupBoardInfo();
                info.strBoardId = board.Id;
                info.iGroupId = board.GroupId;
                info.sGroupName = board.GroupName;
                info.bGameOpen = board.StartTime != 0;
                info.sGameName = board.Name;
                info.iGameDurationTime = board.Duration;
                info.iGameStartTime = (int)board.StartTime;
                info.lOpenGameHost = board.Owner;
                info.sTablePassword = board.Password;
                info.lSmallBlind = board.SmallBlind;
                info.lBigBlind = board.BigBlind;
                info.iMaxPlayerNum = Board.SeatCount;
                info.iCurrPlayerNum = board.SeatedCount;
                rsp.vecGroupBoard.Add(info);
            }
            return rsp;
        }

        private static TGameMsgListRsp Notices(Session session, TGameMsgListReq req)
        {
            TGameMsgListRsp rsp = new TGameMsgListRsp();
            rsp.iResultId = 0;
            rsp.vecMsgList = Lobby.Notices;
            rsp.iTimeStamp = Lobby.TimeStamp;
            return rsp;
        }

        private static TMsgResponseSitDown SitDown(Session session, TMsgRequestSitDown req)
        {
            uint uin = session.User.Uin;
            TMsgResponseSitDown rsp = new TMsgResponseSitDown();
            rsp.nMode = req.nMode;
            rsp.nSeatID = -1;
            rsp.stTableInfo = new TTableInfo();
            rsp.stTableInfo.vecPlayerList = new List<TPlayerInfo>();
            Board board;
            if (req.nMode == MODE_CREATE || req.nMode == MODE_GROUP_CREATE)
            {
                board = Create(uin, req, rsp);
            }
            else if (req.nMode == MODE_PASSWORD || req.nMode == MODE_GROUP_JOIN)
            {
                board = Boards.ByPassword(req.sTablePassword);
                if (board == null)
                    rsp.nResultID = (short)LGame.LS_ERR_LIVE_ROOM_DISAPPEAR;    // 没有这个密码的牌局
                else if (board.IsOver(Boards.Now()))
                    rsp.nResultID = (short)LGame.LS_ERR_WATCH_AFTER_FINISH_ROOM;
            }
            else
            {
                board = Boards.ByRoom(req.nRoomID);
                if (board == null)
                    rsp.nResultID = (short)LGame.LS_ERR_BOARD_ID_NOT_EXIST;
                else if (req.nMode == MODE_CHOOSE_SEAT && !Boards.TakeSeat(board, uin, req.nSeatID))
                    rsp.nResultID = RES_Err_NoSeat;
            }
            if (rsp.nResultID != 0)
            {
                Program.Log("sit-down mode " + req.nMode + " refused: " + rsp.nResultID);
                return rsp;
            }
            Boards.Enter(board, uin);
            Answer(board, uin, rsp);
            OnSitDown(session, board, rsp);
            return rsp;
        }

        // 开局：场次、时长须是设置里有的；开局费（每半小时 OPENCOST）加一手带入不能超过余额，扣开局费
        private static Board Create(uint uin, TMsgRequestSitDown req, TMsgResponseSitDown rsp)
        {
            TZoneInfo zone = Lobby.FindZone(req.nZoneID);
            int timeIndex = Lobby.GameTimes.IndexOf(req.iGameDurationTime);
            if (zone == null || timeIndex < 0)
            {
                rsp.nResultID = RES_Err_Invalid_Param;
                return null;
            }
            long cost = timeIndex == 0 ? zone.iGameOpenCost : zone.iGameOpenCost * 2L * timeIndex;
            if (Profiles.Get(uin).Balance < cost + zone.iBuyinChipsCost || !Profiles.Pay(uin, cost))
            {
                rsp.nResultID = (short)LGame.LS_ERR_USEMONEY_NOT_ENOUGH;
                return null;
            }
            Board board = Boards.Create(uin);
            board.Name = req.sGameName;
            board.ZoneId = zone.iZoneID;
            board.SmallBlind = Lobby.SmallBlind(zone);
            board.BigBlind = 2 * board.SmallBlind;
            board.BuyinChipsCost = zone.iBuyinChipsCost;
            board.Duration = req.iGameDurationTime;
            board.GroupId = req.nMode == MODE_GROUP_CREATE ? req.iGroupId : 0;
            Group group = Groups.Find(board.GroupId);
            board.GroupName = group != null ? group.Name : "";
            board.GroupFund = req.iGroupFund;
            Program.Log("board " + board.Id + " \"" + board.Name + "\" opened by uin " + uin + ", password " + board.Password);
            return board;
        }

        // 坐下的回答：牌局、我的座位（观战 -1）和坐着的人
        private static void Answer(Board board, uint uin, TMsgResponseSitDown rsp)
        {
            rsp.nResultID = 0;
            rsp.nZoneID = (short)board.ZoneId;
            rsp.nRoomID = board.RoomId;
            rsp.nTableID = board.TableId;
            rsp.nSeatID = (short)board.SeatOf(uin);
            rsp.sBoardId = board.Id;
            rsp.sGameName = board.Name;
            rsp.sTablePassword = board.Password;
            rsp.bIsStart = board.StartTime != 0;
            rsp.iGameStartTime = (int)board.StartTime;
            rsp.iGameDurationTime = board.Duration;
            rsp.iSmallBlind = board.SmallBlind;
            rsp.iBigBlind = board.BigBlind;
            rsp.iBuyinChipsCost = board.BuyinChipsCost;
            rsp.iGroupId = board.GroupId;
            rsp.iGroupFund = board.GroupFund;
            rsp.iFundUpperLimit = board.GroupFund;
            rsp.stTableInfo = new TTableInfo();
            rsp.stTableInfo.nTableID = board.TableId;
            rsp.stTableInfo.iHostUin = (int)board.Owner;
            rsp.stTableInfo.lStartGameTime = board.StartTime;
            rsp.stTableInfo.vecPlayerList = new List<TPlayerInfo>();
            for (int seat = 0; seat < Board.SeatCount; seat++)
            {
                if (board.Seats[seat] == 0)
                    continue;
                Profile profile = Profiles.Get(board.Seats[seat]);
                TPlayerInfo player = new TPlayerInfo();
                player.iUin = (int)profile.Uin;
                player.strName = profile.Name;
                player.nSeatID = (short)seat;
                player.sFaceUrl = "";
                rsp.stTableInfo.vecPlayerList.Add(player);
            }
        }

        // 牌桌部分（partial）在这里补上牌局状态、通知桌上的人
        static partial void OnSitDown(Session session, Board board, TMsgResponseSitDown rsp);
    }
}
