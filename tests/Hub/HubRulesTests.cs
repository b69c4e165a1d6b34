using System.Collections.Generic;
using System.Text;
using GameServer;
using IxlaRio;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests.Hub
{
    // The rules the hub jobs rest on: what opening and entering a board costs and when the server refuses it, which
    // zones the create panel offers, the balance kept when its answer fails, and navigation that cannot lock.
    [Collection("Engine")]
    public class HubRulesTests
    {
        [Fact]
        public void ACostAboveTheBalanceTurnsRedAndTheServerRefusesIt()
        {
            using var game = new GameDriver();
            HubTests.EnterHub(game);
            game.Click("GroupMainPanel/createBtn");
            Assert.True(game.RunUntil(() => game.Find("GroupBoardPanel/startButton") != null, 3f));
            Text cost = game.Find("GroupBoardPanel/costText").GetComponent<Text>();
            Assert.NotEqual(Color.red, cost.color);                                      // 10 + a buy-in of 200
            game.Find("GroupBoardPanel/blindSlider").GetComponent<Slider>().value = 3;    // 50/100: 500 a half hour
            game.Find("GroupBoardPanel/timeSlider").GetComponent<Slider>().value = 4;     // 240 minutes: 4000
            Assert.Equal("4000", cost.text);
            Assert.Equal(Color.red, cost.color);                                         // with the buy-in above 10000

            // The start button still sends the request while the cost is red. The refusal shows
            // the buy-coins prompt, no board is created and the balance stays at the starting
            // 10000.
            game.Click("GroupBoardPanel/startButton");
            Assert.True(game.RunUntil(() => game.Texts().Contains("您金币不足，请购买金币？"), 5f));
            Assert.Empty(Boards.All());
            Assert.Equal(10000, Profiles.Get(LoginModel.instance.uin).Balance);
        }

        [Fact]
        public void TheServerRefusesSitDownsItCannotAnswer()
        {
            using var game = new GameDriver();
            using var host = new ProtoClient("rules-host");
            using var other = new ProtoClient("rules-other");
            Assert.Equal(1, HubTests.OpenBoard(host, "没有的场", 9, 30).nResultID);         // RES_Err_Invalid_Param
            Assert.Equal(1, HubTests.OpenBoard(host, "没有的时长", 1, 45).nResultID);
            Assert.Equal(5, HubTests.OpenBoard(host, "太贵", 4, 240).nResultID);            // LS_ERR_USEMONEY_NOT_ENOUGH
            // Zone 1 for 30 minutes costs 10, the amount taken from the host's 10000 below.
            TMsgResponseSitDown opened = HubTests.OpenBoard(host, "规则局", 1, 30);
            Assert.Equal((0, -1, 6), (opened.nResultID, opened.nSeatID, opened.sTablePassword.Length));   // enters watching
            Assert.Equal(10000 - 10, Profiles.Get(host.Uin).Balance);

            // Expected to match no open board, so the server answers 18.
            Assert.Equal(18, Join(other, "000000").nResultID);                           // LS_ERR_LIVE_ROOM_DISAPPEAR
            Assert.Equal(opened.nRoomID, Join(other, opened.sTablePassword).nRoomID);
            Board board = Boards.ByPassword(opened.sTablePassword);
            // Seats holds uins, with 0 for empty. The host only watches, so the first non-zero
            // seat belongs to the player the table seated itself.
            int taken = System.Array.FindIndex(board.Seats, uin => uin != 0);
            Assert.Equal(7, Seat(other, opened.nRoomID, (short)taken).nResultID);        // RES_Err_NoSeat
            // The first empty seat; its index is the seat id the answer must echo back.
            short free = (short)System.Array.IndexOf(board.Seats, 0u);
            Assert.Equal(free, Seat(other, opened.nRoomID, free).nSeatID);

            // Moving the start back by the full 30 minutes, counted in seconds, ends the board
            // without waiting.
            board.StartTime = Boards.Now() - 30 * 60;                                    // its time is up
            Assert.Equal(29, Join(other, opened.sTablePassword).nResultID);              // LS_ERR_WATCH_AFTER_FINISH_ROOM
            // The expired board is also left out of the group board list, which is asked for
            // through the transmit wrapper.
            TMsgResponseAddrBookGroupAllBoard list = other.Transmit<TMsgResponseAddrBookGroupAllBoard>(MSGID.MSGID_GROUP_ALLBOARDMSG, new TMsgRequestAddrBookGroupAllBoard());
            Assert.Empty(list.vecGroupBoard);
        }

        [Fact]
        public void ZonesOfNoKnownTypeAreNotOfferedAndAFailedBalanceAnswerKeepsTheBalance()
        {
            using var game = new GameDriver();
            HubTests.EnterHub(game);
            TMsgResponseListZone zones = new TMsgResponseListZone();
            zones.iTimeStamp = 42;
            zones.vecGameTime = new List<int> { 30 };
            zones.vecZoneLoadList = new List<TZoneLoadInfo>();
            // Zone 2 gets an unknown zonetype option and, just below, iZoneType 3; only zone 1
            // must reach ZoneModel.
            zones.vecZoneList = new List<TZoneInfo> { Zone(1, "zonetype=normal;smallblind=5"), Zone(2, "zonetype=unknown;smallblind=10") };
            zones.vecZoneList[1].iZoneType = 3;
            // FireEvent hands the bytes to the client's listeners as though the server had sent
            // them, bypassing the link.
            EventDispatcherManager.instance.FireEvent(MSGID.MSGID_LISTZONE, ProtoUtil.JceStructToBytes(zones));
            Assert.Equal(new[] { 1 }, ZoneModel.instance.GetList().ConvertAll(z => z.iZoneID));

            long balance = UserModel.instance.GetMyUserData().lBallance;
            MiniGameHttpProto.TGetUserGameBallanceResp failed = new MiniGameHttpProto.TGetUserGameBallanceResp();
            // A non-zero result: the listener must leave the balance read just above untouched.
            failed.eResult = 1;
            EventDispatcherManager.instance.FireEvent(MiniGameHttpProto.CMDID.CMDID_GET_GAME_BALLANCE, ProtoUtil.JceStructToBytes(failed));
            Assert.Equal(balance, UserModel.instance.GetMyUserData().lBallance);
        }

        [Fact]
        public void BackWithNowhereToGoLeavesNavigationWorking()
        {
            using var game = new GameDriver();
            HubTests.EnterHub(game);
            // BackPanel has nowhere to go right after entering the hub and answers null; the click
            // below checks that panel switching still works afterwards.
            Assert.Null(MainScene.instance.BackPanel());
            game.Click("GroupMainPanel/passwordBtn");
            Assert.True(game.RunUntil(() => HubTests.CurrentPanel() == "GroupBoardPasswordPanel", 3f));
        }

        private static TZoneInfo Zone(short id, string opt)
        {
            TZoneInfo zone = new TZoneInfo();
            zone.iZoneID = id;
            zone.strZoneName = "zone" + id;
            zone.vecOpt = new List<byte>(Encoding.ASCII.GetBytes(opt));
            zone.vecZoneAppmeta = new List<byte>();
            return zone;
        }

        /// <summary>
        /// Answer-invite mode carries only the password; the room comes back in the answer.
        /// </summary>
        private static TMsgResponseSitDown Join(ProtoClient who, string password)
        {
            TMsgRequestSitDown req = new TMsgRequestSitDown();
            req.nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_ANSWER_INVITE;
            req.sTablePassword = password;
            return who.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, req);
        }

        /// <summary>
        /// Choose-seat mode names the room and seat directly, with no password.
        /// </summary>
        private static TMsgResponseSitDown Seat(ProtoClient who, short roomId, short seat)
        {
            TMsgRequestSitDown req = new TMsgRequestSitDown();
            req.nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_INVITE_CHOOSESEATES;
            req.nRoomID = roomId;
            req.nSeatID = seat;
            return who.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, req);
        }
    }
}
