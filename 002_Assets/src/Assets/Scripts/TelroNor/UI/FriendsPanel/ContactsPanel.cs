/*
 * Runs the contacts tab: a full-screen FriendListView whose header callbacks open the new-friend,
 * gift, group and find-friend panels, with friend rows split into online and offline groups.
 * ShowPanel requests both the friend list and the online list. Each reply invalidates the view,
 * and UpdateView rebuilds all rows from whatever FriendModel holds at that moment. A gift is sent
 * through OnGiftClick. Its reply shows a message and requests the friend list again, so rows
 * redraw with the new gift state.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using IxlaRio;
using FriendsTopProto;

namespace TelroNor
{
    /// <summary>
    /// 通讯录（底栏）：新朋友、我的礼物、我的群、找好友，下面是好友列表（在线的在前）
    /// </summary>
    public class ContactsPanel : MainBasePanel
    {
        public FriendListView friendListView;
        public Button findFriendButton;

        protected override void InitUI()
        {
            base.InitUI();
            // 列表的可视高度（原在场景里）：整屏
            friendListView.GetComponent<RectTransform>().sizeDelta = new Vector2(AppConfig.screenWidth, AppConfig.screenHeight);
            friendListView.onNewFriend = () =>
            {
                FriendModel.instance.RequestNewFriendList(0);
                MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("NewFriendPanel"));
            };
            friendListView.onMyGift = () =>
            {
                MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("GiftViewPanel"));
            };
            friendListView.onMyGroup = () =>
            {
                MainScene.instance.ShowPanel(MainScene.instance.CreatePanel("MyGroupPanel"));
            };
            friendListView.onGift = OnGiftClick;
            findFriendButton.onClick.AddListener(() =>
            {
                GameObject panel = MainScene.instance.CreatePanel("FindFriendPanel");
                // findType is set between creating and showing the panel, so the panel already has
                // it when ShowPanel runs.
                panel.GetComponent<FindFriendPanel>().findType = FIND_TYPE.FRIEND;
                MainScene.instance.ShowPanel(panel);
            });
        }

        public override void ShowPanel()
        {
            base.ShowPanel();
            FriendModel.instance.RequestFriendList(0);
            FriendModel.instance.RequestFriendOnlineList();
        }

        protected override void InitEvent(Dictionary<ModelEvent, BaseScene.EventHandler> dic)
        {
            base.InitEvent(dic);
            dic.Add(ModelEvent.OnFriendList, OnFriendListHandler);
            dic.Add(ModelEvent.OnFriendOnlineList, OnFriendListHandler);
            dic.Add(ModelEvent.onTSendGiftToFriendRsp, OnSendGiftHandler);
        }

        void OnFriendListHandler(object param1, object param2)
        {
            InvalidView();
        }

        // 送礼：好友行上的礼物按钮
        void OnGiftClick(object data)
        {
            // The gift id comes from the friend's own row, and the receiver is identified by both
            // uin and open id.
            TFriendRichInfo info = data as TFriendRichInfo;
            FriendGiftProto.TUid uid = new FriendGiftProto.TUid();
            uid.lUin = info.stProfile.lUin;
            uid.sOpenId = info.stProfile.sOpenID;
            FriendGiftModel.instance.RequestSendGiftToFriend(uid, info.lGiftID);
        }

        void OnSendGiftHandler(object param1, object param2)
        {
            FriendGiftProto.TSendGiftToFriendRsp rsp = param1 as FriendGiftProto.TSendGiftToFriendRsp;
            // A reply that is not a TSendGiftToFriendRsp is reported as EC.TIMEOUT.
            InfoPanel.ShowInfoPanel(FriendGiftModel.instance.retCodeToString(rsp != null ? rsp.iResult : EC.TIMEOUT), InfoPanel.OK, 2);
            // Fetching the list again lets rows redraw with the eHaveSendCoin flag that
            // ContactItem uses to show or hide the gift button.
            FriendModel.instance.RequestFriendList(0);
        }

        protected override void UpdateView()
        {
            base.UpdateView();
            List<TFriendRichInfo> friends = FriendModel.instance.GetFriendList(0);
            List<TFriendStateInfo> states = FriendModel.instance.GetOnlineList();
            List<object> online = new List<object>();
            List<object> offline = new List<object>();
            if (friends != null)
            {
                for (int i = 0; i < friends.Count; i++)
                {
                    long uin = friends[i].stProfile.lUin;
                    // Each friend is found by a linear scan of the online list; with no online
                    // list, every friend goes to offline.
                    bool isOnline = states != null && states.Exists((TFriendStateInfo s) => s.stProfile.lUin == uin);
                    (isOnline ? online : offline).Add(friends[i]);
                }
            }
            // The rows mix header strings with friend objects. Each non-empty group gets a count
            // header followed by its friends, and an empty group gets neither. For example, 3
            // online and 2 offline friends give 7 rows, and no friends give an empty list.
            List<object> rows = new List<object>();
            if (online.Count > 0)
            {
                rows.Add("在线好友（" + online.Count + "）");
                rows.AddRange(online);
            }
            if (offline.Count > 0)
            {
                rows.Add("离线好友（" + offline.Count + "）");
                rows.AddRange(offline);
            }
            friendListView.m_Datas = rows.ToArray();
        }
    }
}
