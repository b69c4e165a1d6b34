// Game server stand-in: friends (1400-1405), answered from Friends. The rich friend list (each friend's profile, coins,
// online or not, whether a gift went to him today, the gift that can be sent), the online list (friends with an open
// link), a request to be friends (1402; it waits in the asked one's new-friend list, 1405) and the answer to it (1403,
// iType 1 agrees: both become friends). With the friend list goes a push of the number of gifts waiting (1504).
using System;
using System.Collections.Generic;
using FriendsTopProto;
using MiniGameClientProto;

namespace GameServer
{
    public static class FriendHandlers
    {
        private const short AGREE = 1;
        private const short RES_Fail = -1;               // 通用失败 (Const.RES_Fail)
        private const short RES_Err_NotFindUser = 14;    // 查无此人 (Const.RES_Err_NotFindUser)

        public static void Register()
        {
            Friends.Clear();
            Handlers.On<TGetRichFriendListReq>(MSGID.MSGID_FRIENDSTOP_GET_RICH_FRIENDLIST, FriendList);
            Handlers.On<TGetRichFriendListReq>(MSGID.MSGID_FRIENDSTOP_GET_FRIEND_ONLINE_STATE_LIST, OnlineList);
            Handlers.On<TMsgRequestAddrBookAddFriendToList>(MSGID.MSGID_FRIENDSTOP_ADDFRIENDTOLIST, AddFriend);
            Handlers.On<TMsgRequestAddrBookAgreeAddFriendToList>(MSGID.MSGID_FRIENDSTOP_AGREEADDFRIENDTOLIST, AgreeFriend);
            Handlers.On<TGetRichNewFriendListReq>(MSGID.MSGID_FRIENDSTOP_GET_RICH_NEWFRIENDLIST, NewFriendList);
        }

        private static TGetRichFriendListResp FriendList(Session session, TGetRichFriendListReq req)
        {
            uint me = session.User.Uin;
            List<uint> all = Friends.Of(me);
            TGetRichFriendListResp rsp = new TGetRichFriendListResp();
            rsp.eResult = 0;
            rsp.vecFriendList = Page(session, all, req.iBeginIdx, req.iCount);
            rsp.lTimeStamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            rsp.iTotalFriendsNum = all.Count;
            rsp.iBeginIdx = req.iBeginIdx;
            TGiftSimpleDesc gift = new TGiftSimpleDesc();
            gift.lGiftID = Gifts.GiftID;
            gift.vecGiftItems = new List<TGiftItemInfo> { new TGiftItemInfo { uiItemID = Gifts.ItemCoins, lCount = Gifts.Coins } };
            rsp.vecGiftDesc = new List<TGiftSimpleDesc> { gift };
            GiftHandlers.PushCount(session);
            return rsp;
        }

        private static TGetFriendStateListResp OnlineList(Session session, TGetRichFriendListReq req)
        {
            List<TFriendStateInfo> online = new List<TFriendStateInfo>();
            foreach (uint uin in Friends.Of(session.User.Uin))
            {
                if (session.State.FindSession(uin) != null)
                {
                    TFriendStateInfo info = new TFriendStateInfo();
                    info.stProfile = Profile(session, uin);
                    info.eFriGameState = 1;
                    online.Add(info);
                }
            }
            TGetFriendStateListResp rsp = new TGetFriendStateListResp();
            rsp.eResult = 0;
            rsp.vecFriendStateList = online;
            rsp.lTimeStamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            rsp.iTotalFriendsNum = online.Count;
            return rsp;
        }

        private static TMsgResponseAddrBookAddFriendToList AddFriend(Session session, TMsgRequestAddrBookAddFriendToList req)
        {
            TMsgResponseAddrBookAddFriendToList rsp = new TMsgResponseAddrBookAddFriendToList();
            if (req.lUin == session.User.Uin || session.State.FindUser((uint)req.lUin) == null)
            {
                rsp.nResult = RES_Err_NotFindUser;
                return rsp;
            }
            Friends.Ask(session.User.Uin, (uint)req.lUin);
            rsp.nResult = 0;
            return rsp;
        }

        private static TMsgResponseAddrBookAgreeAddFriendToList AgreeFriend(Session session, TMsgRequestAddrBookAgreeAddFriendToList req)
        {
            TMsgResponseAddrBookAgreeAddFriendToList rsp = new TMsgResponseAddrBookAgreeAddFriendToList();
            if (req.iType != AGREE || !Friends.Agree(session.User.Uin, (uint)req.lUin))
            {
                rsp.nResult = RES_Fail;
                return rsp;
            }
            rsp.nResult = 0;
            rsp.stFriendProfile = RichInfo(session, (uint)req.lUin);
            return rsp;
        }

        private static TGetRichNewFriendListResp NewFriendList(Session session, TGetRichNewFriendListReq req)
        {
            List<uint> all = Friends.AskedBy(session.User.Uin);
            TGetRichNewFriendListResp rsp = new TGetRichNewFriendListResp();
            rsp.eResult = 0;
            rsp.vecFriendList = Page(session, all, req.iBeginIdx, req.iCount);
            rsp.lTimeStamp = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            rsp.iTotalFriendsNum = all.Count;
            rsp.iBeginIdx = req.iBeginIdx;
            return rsp;
        }

        private static List<TFriendRichInfo> Page(Session session, List<uint> uins, int begin, int count)
        {
            List<TFriendRichInfo> page = new List<TFriendRichInfo>();
            for (int i = Math.Max(begin, 0); i < uins.Count && page.Count < count; i++)
            {
                page.Add(RichInfo(session, uins[i]));
            }
            return page;
        }

        private static TFriendRichInfo RichInfo(Session session, uint uin)
        {
            TFriendRichInfo info = new TFriendRichInfo();
            info.stProfile = Profile(session, uin);
            info.lCoinBallance = Profiles.Get(uin).Balance;
            info.eFriGameState = (short)(session.State.FindSession(uin) != null ? 1 : 0);
            info.eHaveSendCoin = (short)(Gifts.SentToday(session.User.Uin, uin) ? 1 : 0);
            info.lGiftID = Gifts.GiftID;
            return info;
        }

        public static TUserProfile Profile(Session session, uint uin)
        {
            User user = session.State.FindUser(uin);
            TUserProfile profile = new TUserProfile();
            profile.lUin = uin;
            profile.sOpenID = user != null ? user.OpenId : "";
            profile.sNickName = Profiles.Get(uin).Name;
            profile.sSignature = ProfileHandlers.Signature(uin);
            return profile;
        }
    }
}
