// Game server stand-in: gifts between friends (1500-1504), answered from Gifts. Sending (1500) needs the receiver to be
// a friend and keeps the day's limits; the receiver, when online, gets the new number of gifts waiting (push 1504). The
// list (1501) gives the waiting gifts with the gift's description and the day's sending counts; collecting one (1503)
// adds its coins to the receiver's balance (Profiles).
using System.Collections.Generic;
using FriendGiftProto;
using MiniGameClientProto;

namespace GameServer
{
    public static class GiftHandlers
    {
        private const short RES_Fail = -1;   // 通用失败 (RES_Fail)

        public static void Register()
        {
            Gifts.Clear();
            Handlers.On<TSendGiftToFriendReq>(MSGID.MSGID_FRIENDGIFT_SEND_GIFT_TO_FRIEND, Send);
            Handlers.On<TGetReceivedGiftListReq>(MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_LIST, List);
            Handlers.On<TGetFriendGiftReq>(MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT, Collect);
        }

        private static TSendGiftToFriendRsp Send(Session session, TSendGiftToFriendReq req)
        {
            uint to = (uint)req.stGiftReceiverUid.lUin;
            TSendGiftToFriendRsp rsp = new TSendGiftToFriendRsp();
            if (req.iGiftID != Gifts.GiftID || !Friends.Of(session.User.Uin).Contains(to))
            {
                rsp.iResult = RES_Fail;
                return rsp;
            }
            rsp.iResult = (short)Gifts.Send(session.User.Uin, to);
            Session receiver = session.State.FindSession(to);
            if (rsp.iResult == 0 && receiver != null)
                PushCount(receiver);
            return rsp;
        }

        private static TGetReceivedGiftListRsp List(Session session, TGetReceivedGiftListReq req)
        {
            TGetReceivedGiftListRsp rsp = new TGetReceivedGiftListRsp();
            rsp.vecSendInfo = new List<TSenderInfo>();
            foreach (Gift gift in Gifts.Waiting(session.User.Uin))
            {
                TSenderInfo info = new TSenderInfo();
                FriendsTopProto.TUserProfile from = FriendHandlers.Profile(session, gift.From);
                info.stSenderProfile = new TUserProfile { lUin = from.lUin, sOpenID = from.sOpenID, sNickName = from.sNickName, sPicture = from.sPicture };
                info.lGiftID = Gifts.GiftID;
                info.sPackageGlobalID = gift.Id;
                rsp.vecSendInfo.Add(info);
            }
            TGiftDesc desc = new TGiftDesc();
            desc.lGiftID = Gifts.GiftID;
            desc.sGiftDetailDesc = Gifts.Coins + "金币";
            desc.sPromptMsgTemplate = "送您" + Gifts.Coins + "金币";
            desc.vecGiftItems = Items();
            rsp.mapGiftDesc = new Dictionary<long, TGiftDesc> { { Gifts.GiftID, desc } };
            rsp.iEffectiveDays = 1;
            rsp.iMaxGetGiftNum = Gifts.MaxSendPerDay;
            rsp.iMaxSendGiftNum = Gifts.MaxSendPerDay;
            rsp.iDayAlreadySendNum = Gifts.SentToday(session.User.Uin);
            return rsp;
        }

        private static TGetFriendGiftRsp Collect(Session session, TGetFriendGiftReq req)
        {
            TGetFriendGiftRsp rsp = new TGetFriendGiftRsp();
            if (!Gifts.Take(session.User.Uin, (uint)req.stSenderUID.lUin, req.sPackageGlobalID))
            {
                rsp.iResult = RES_Fail;
                return rsp;
            }
            Profile profile = Profiles.Get(session.User.Uin);
            lock (profile)
                profile.Balance += Gifts.Coins;
            rsp.iResult = 0;
            rsp.vecGiftItems = Items();
            return rsp;
        }

        private static List<TGiftItemInfo> Items()
        {
            return new List<TGiftItemInfo> { new TGiftItemInfo { uiItemID = Gifts.ItemCoins, lCount = Gifts.Coins } };
        }

        // 推送待收礼物数
        public static void PushCount(Session session)
        {
            TGetReceivedGiftNumRsp num = new TGetReceivedGiftNumRsp();
            num.iGiftNum = Gifts.Waiting(session.User.Uin).Count;
            session.Push(MSGID.MSGID_FRIENDGIFT_GET_RECEIVED_GIFT_FLAG, num);
        }
    }
}
