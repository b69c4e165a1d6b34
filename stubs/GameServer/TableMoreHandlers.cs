// Game server stand-in: the rest of what goes on at a table. 12 a chat line or a face ("/name") goes to the others at
// the sender's table (seated or watching) as 21; 32 a magic face thrown at a player goes to them as 33 (the sender
// shows his own at once). 1200 (TMsgRequestCurrBill in TMsgTransmitMsg) answers the bill of the board so far, wrapped
// the same way: the hands dealt, the pots, and for each player dealt in his buy-ins (the chips he sat down with and
// those he added between hands) and what he won or lost. The last hand's review and the chip exchange are TableGame's,
// the shop is ShopHandlers'.
using System;
using System.Collections.Generic;
using System.Linq;
using MiniGameClientProto;
using Wup.Jce;

namespace GameServer
{
    public static class TableMoreHandlers
    {
        private const short RES_FAIL = 1;

        public static void Register()
        {
            Handlers.On<TMsgRequestTalkOnTable>(MSGID.MSGID_TALKONTABLE, Talk);
            Handlers.On<TMsgRequestInteract>(MSGID.MSGID_INTERACT_MSG, Interact);
            Handlers.On<TMsgTransmitMsg>(MSGID.MSGID_CAREERRECORD_CURRBILL, CurrBill);
        }

        private static TMsgResponseTalkOnTable Talk(Session session, TMsgRequestTalkOnTable req)
        {
            TMsgResponseTalkOnTable rsp = new TMsgResponseTalkOnTable();
            uint uin = session.User.Uin;
            Board board = Boards.Current(uin);
            if (board == null || string.IsNullOrEmpty(req.strMsg))
            {
                rsp.nResultID = RES_FAIL;
                return rsp;
            }
            TMsgPushTableMsg push = new TMsgPushTableMsg();
            push.iUin = (int)uin;
            push.strMsg = req.strMsg;
            push.iMsgType = req.iMsgType;
            push.iMsgLength = req.strMsg.Length;
            push.strUinNick = Profiles.Get(uin).Name;
            PushOthers(session, board, MSGID.MSGID_PUSH_TABLEMSG, push);
            return rsp;
        }

        private static TMsgResponseInteract Interact(Session session, TMsgRequestInteract req)
        {
            TMsgResponseInteract rsp = new TMsgResponseInteract();
            uint uin = session.User.Uin;
            Board board = Boards.Current(uin);
            if (board == null || !Boards.Audience(board).Contains((uint)req.iDstUin))
            {
                rsp.iResult = RES_FAIL;
                return rsp;
            }
            TMsgPushInteract push = new TMsgPushInteract();
            push.iSrcUin = (int)uin;
            push.iDstUin = req.iDstUin;
            push.iInteractID = req.iInteractID;
            push.iInteractReason = req.iInteractReason;
            push.strSrcNick = Profiles.Get(uin).Name;
            PushOthers(session, board, MSGID.MSGID_PUSH_INTERACT_MSG, push);
            rsp.lCoinBalance = Profiles.Get(uin).Balance;
            return rsp;
        }

        private static void PushOthers(Session session, Board board, MSGID msgId, JceStruct msg)
        {
            foreach (uint mate in Boards.Audience(board).Where(mate => mate != session.User.Uin))
            {
                Session other = session.State.FindSession(mate);
                if (other != null)
                    other.Push(msgId, msg);
            }
        }

        private static TMsgTransmitMsg CurrBill(Session session, TMsgTransmitMsg msg)
        {
            TMsgRequestCurrBill req = Session.Parse<TMsgRequestCurrBill>(msg.vMsgData.ToArray());
            Board board = Boards.All().Find(b => b.Id == req.strBillId);
            TBoardInfo bill = board != null ? Bill(board) : new TBoardInfo { strBillId = req.strBillId, vecBillInfo = new List<TPlayerRoundInfo>() };
            TMsgTransmitMsg rsp = new TMsgTransmitMsg();
            rsp.vMsgData = new List<byte>(Session.Bytes(bill));
            return rsp;
        }

        // 账单：只读已经打完的几手（发牌的线程只往后加）；买入是第一手坐下时的筹码，加上比上一手结束时多出来的
        private static TBoardInfo Bill(Board board)
        {
            List<HandRecord> hands = board.Game.Hands;
            int count = hands.Count;
            TBoardInfo bill = new TBoardInfo
            {
                strBillId = board.Id, strGameName = board.Name, lOpenGameTime = board.StartTime, iGameDuration = board.Duration, iNumOfRound = count,
                iSmallBlind = board.SmallBlind, iBigBlind = board.BigBlind, lGroupFund = board.GroupFund, vecBillInfo = new List<TPlayerRoundInfo>(),
                lRestTime = board.StartTime == 0 ? board.Duration * 60L : Math.Max(0, board.StartTime + board.Duration * 60L - Boards.Now()),
            };
            Dictionary<uint, long> lastChips = new Dictionary<uint, long>();
            for (int i = 0; i < count; i++)
            {
                HandRecord hand = hands[i];
                bill.lTotalWater += hand.Pots.Sum();
                bill.lCurMaxPot = Math.Max(bill.lCurMaxPot, hand.Pots.Sum());
                foreach (HandRecord.PlayerResult p in hand.Players)
                {
                    TPlayerRoundInfo info = bill.vecBillInfo.Find(r => r.lUin == p.Uin);
                    if (info == null)
                    {
                        info = new TPlayerRoundInfo { lUin = p.Uin, gameNickName = p.Name };
                        bill.vecBillInfo.Add(info);
                    }
                    info.buyinChips += (int)Math.Max(0, p.StartChips - lastChips.GetValueOrDefault(p.Uin));
                    info.roundCoin = info.roundCoinHistory = (int)(p.EndChips - info.buyinChips);
                    lastChips[p.Uin] = p.EndChips;
                }
            }
            bill.iTotalBuyin = bill.vecBillInfo.Sum(r => r.buyinChips);
            bill.iAvgChips = bill.vecBillInfo.Count > 0 ? bill.iTotalBuyin / bill.vecBillInfo.Count : 0;
            bill.iAvgTimeCost = count > 1 ? (int)(hands[count - 1].Time - hands[0].Time).TotalSeconds / (count - 1) : 0;
            return bill;
        }
    }
}
