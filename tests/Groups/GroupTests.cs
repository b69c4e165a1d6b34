/*
 * Drives the game's own screens through GameDriver to check the group features a logged-in player
 * uses, while other players act on the server over ProtoClient links. Each test enters the hub,
 * moves between panels by clicking named objects, and waits for a panel or text with RunUntil and
 * a limit in seconds. Set-up the screens need but need not show goes through GroupModel or
 * straight into GameServer.Groups under its lock. The helpers fake taps, drags and typing and read
 * list rows in on-screen order, each ending with an engine tick so the effect is applied before
 * the next check.
 */
using System.Linq;
using GameServer;
using MiniGameClientProto;
using TelroNor;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

namespace Tests.Groups
{
    // J31-J36: groups as a player sees them after the login, with a second player on its own link (ProtoClient).
    [Collection("Engine")]
    public class GroupTests
    {
        [Fact]
        public void J35_ACreatedGroupShowsInItsInfoAndMyGroupsAndAnEmptyNameIsRefused()
        {
            // EnterHub brings the player into the hub, the starting point for the bottom tabs used
            // below.
            using var game = new GameDriver();
            Hub.HubTests.EnterHub(game);
            // Tab 0 shows the dynamics, where the action button opens the create and find group
            // buttons.
            OpenTab(game, 0, "DynamicPanel");
            game.Click("DynamicPanel/openActionButton");
            game.Click("DynamicPanel/createGroupButton");
            Assert.True(game.RunUntil(() => Current() == "CreateGroupPanel", 3f));

            // Creating with nothing typed shows the refusal in the info box, which the test closes
            // before typing a name.
            game.Click("CreateGroupPanel/createButton");
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "群名称不能为空", 3f));
            game.Click("InfoPanel/OK");
            Type(game, "CreateGroupPanel/inputText", "周末牌友");
            // A successful create shows its own message and, once that is closed, goes straight to
            // the new group's info with the creator as its one member.
            game.Click("CreateGroupPanel/createButton");
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "创建群成功", 5f));
            game.Click("InfoPanel/OK");
            Assert.True(game.RunUntil(() => Current() == "GroupInfoPanel" && game.Text("GroupInfoPanel/groupNameText") == "周末牌友", 5f));
            Assert.Equal("成员(1)", game.Text("GroupInfoPanel/memberTitle"));

            // Returning from the info lands on the create panel again, not on the dynamics, so the
            // contacts tab is opened explicitly next.
            game.Click("GroupInfoPanel/returnBtn");
            Assert.True(game.RunUntil(() => Current() == "CreateGroupPanel", 3f));
            OpenTab(game, 1, "ContactsPanel");
            game.Click("ContactsPanel/friendListView/myGroup");
            // The wait covers both the panel and its first cloned row, since the rows arrive after
            // the panel opens.
            Assert.True(game.RunUntil(() => Current() == "MyGroupPanel" && game.Find("MyGroupPanel/myGroupGrid/prefab(Clone)") != null, 5f));
            // RowTexts flattens every active text of each row, so the section header comes first,
            // followed by the group's name.
            Assert.Equal(new[] { "我创建的群", "周末牌友" }, RowTexts(game, "MyGroupPanel/myGroupGrid"));
        }

        [Fact]
        public void J31_AChatLineOfAnotherMemberShowsUnderATimeLineAndMineGoesToThem()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("groups-other");
            Hub.HubTests.EnterHub(game);
            // GroupWith puts the player in the other's group with everything so far marked read,
            // so only the line said next is new.
            int groupId = GroupWith(other, "夜猫子");
            Say(other, groupId, "今晚打牌吗");
            OpenGroupFromDynamics(game, "夜猫子");

            Assert.True(game.RunUntil(() => RowTexts(game, "GroupDynamincPanel/messageGrid").Contains("今晚打牌吗"), 5f));
            string[] rows = RowTexts(game, "GroupDynamincPanel/messageGrid");
            Assert.Equal("刚刚", rows[0]);                                       // the time line over the first messages
            // The creation event shows as a notice line naming the creator by the name built from
            // its uin.
            Assert.Equal("玩家" + other.Uin + "创建了群", rows[1]);
            Assert.Equal("玩家" + other.Uin, rows[2]);                            // the other's name on the chat line

            Type(game, "GroupDynamincPanel/chatInput", "来了");
            game.Click("GroupDynamincPanel/sendButton");
            // The player's own line ends the list, and after sending, the input is empty again.
            Assert.True(game.RunUntil(() => RowTexts(game, "GroupDynamincPanel/messageGrid").Last() == "来了", 5f));
            Assert.Equal("", game.Find("GroupDynamincPanel/chatInput").GetComponent<InputField>().text);
            // The other fetches without setting lReqTime, and the last message is the player's
            // line.
            var seen = other.Transmit<TMsgResponseAddrBookGroupMessage>(MSGID.MSGID_ADDRESSBOOK_GROUP_GET_MESSAGE,
                new TMsgRequestAddrBookGroupMessage { iGroupID = groupId });
            TGroupChatMessage mine = new TGroupChatMessage();
            // The message list carries each line as raw bytes, and BytesToJceStruct reads them
            // into the chat struct passed in.
            ProtoUtil.BytesToJceStruct(seen.msgLists.Last().bytes.ToArray(), mine);
            Assert.Equal(("来了", (long)LoginModel.instance.uin), (mine.sMsgContent, mine.lSenderUin));
        }

        [Fact]
        public void J36_ANewMessageMarksTheDynamicsUnreadOpeningClearsItAndASwipeDeletesIt()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("groups-other");
            Hub.HubTests.EnterHub(game);
            int groupId = GroupWith(other, "夜猫子");
            GroupWith(other, "早鸟");                                          // a group I never open
            Say(other, groupId, "有人吗");
            // The bottom bar's red point counts unread dynamics; earlier lines were marked read,
            // so only the new chat line counts.
            Assert.True(game.RunUntil(() => game.Text("Canvas/bottomPanel/redPointGO/mText") == "1", 5f));
            OpenTab(game, 0, "DynamicPanel");
            // The group's dynamics row repeats the count and shows the last line as its sender
            // followed by the text.
            GameObject row = Row(game, "DynamicPanel/dynamincList", "夜猫子");
            Assert.Equal("1", row.transform.Find("redPointGO/mText").GetComponent<Text>().text);
            Assert.Equal("玩家" + other.Uin + "：有人吗", row.transform.Find("contentText").GetComponent<Text>().text);

            // The tap goes to this row's title text because list rows share object names, so a
            // path click could hit another row.
            Tap(row.transform.Find("titleText").gameObject);
            Assert.True(game.RunUntil(() => Current() == "GroupDynamincPanel", 3f));
            game.Click("GroupDynamincPanel/returnBtn");
            Assert.True(game.RunUntil(() => Current() == "DynamicPanel", 3f));
            // Opening the group marks it read: on return the row's red point is hidden and the
            // bottom bar's red point object is gone.
            Assert.False(row.transform.Find("redPointGO").gameObject.activeSelf);
            Assert.Null(game.Find("Canvas/bottomPanel/redPointGO"));

            // A leftward swipe of 120 moves the row's controller; the wait compares its left
            // offset with -110 exactly, so it passes once the controller has come to rest there.
            Drag(row.transform.Find("controller").gameObject, -120);
            Assert.True(game.RunUntil(() => row.transform.Find("controller").GetComponent<RectTransform>().offsetMin.x == -110, 2f));
            // Delete removes the row from the list and the group's item from DynamicModel's list.
            Tap(row.transform.Find("deleteButton").gameObject);
            Assert.True(game.RunUntil(() => Row(game, "DynamicPanel/dynamincList", "夜猫子") == null, 3f));
            Assert.Empty(DynamicModel.Instance.dynamicList.Where(d => d.iKey1 == groupId));

            // another line brings a second feed answer; the unopened group's item stays through it and two tab switches
            Say(other, groupId, "还在吗");
            // The new line brings the deleted group's row back.
            Assert.True(game.RunUntil(() => Row(game, "DynamicPanel/dynamincList", "夜猫子") != null, 5f));
            OpenTab(game, 1, "ContactsPanel");
            OpenTab(game, 0, "DynamicPanel");
            // RunUntil returns false here only if the unopened group's row never went missing
            // during the whole second.
            Assert.False(game.RunUntil(() => Row(game, "DynamicPanel/dynamincList", "早鸟") == null, 1f));
        }

        [Fact]
        public void J33_AnApplicantTheOwnerAcceptsFromTheNotificationsJoinsAndDissolvingRemovesTheGroup()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("groups-other");
            Hub.HubTests.EnterHub(game);
            // MyGroup creates the group through the game's own model, so the client lists it among
            // the player's groups.
            int groupId = MyGroup(game, "德州之夜");
            Assert.Equal(0, other.Transmit<TMsgResponseAddrBookGroupApply>(MSGID.MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN,
                new TMsgRequestAddrBookGroupApply { iGroupId = groupId }).nResultID);

            OpenTab(game, 0, "DynamicPanel");
            GameObject notice = null;
            // The assignment inside the wait keeps the found notice row for reading its content
            // and tapping it.
            Assert.True(game.RunUntil(() => (notice = Row(game, "DynamicPanel/dynamincList", "玩家" + other.Uin)) != null, 5f));
            Assert.Equal("申请加入德州之夜", notice.transform.Find("contentText").GetComponent<Text>().text);
            Tap(notice.transform.Find("titleText").gameObject);
            Assert.True(game.RunUntil(() => Current() == "GroupNotifyPanel" && game.Find("GroupNotifyPanel/notifyList/prefab(Clone)/okButton") != null, 5f));
            Assert.Equal("玩家" + other.Uin, game.Text("GroupNotifyPanel/notifyList/prefab(Clone)/nameText"));
            // Accepting marks the notice as handled in place, and the applicant then has exactly
            // one group on the server.
            game.Click("GroupNotifyPanel/notifyList/prefab(Clone)/okButton");
            Assert.True(game.RunUntil(() => game.Text("GroupNotifyPanel/notifyList/prefab(Clone)/hasOperateText") == "已接受", 5f));
            Assert.Single(other.Transmit<TMsgResponseAddrBookUserGroups>(MSGID.MSGID_ADDRESSBOOK_USERGROUPS, new TMsgRequestAddrBookUserGroups()).stGroupProfile);

            game.Click("GroupNotifyPanel/returnBtn");
            Assert.True(game.RunUntil(() => Current() == "DynamicPanel", 3f));
            OpenGroupFromDynamics(game, "德州之夜");
            game.Click("GroupDynamincPanel/infoButton");
            Assert.True(game.RunUntil(() => Current() == "GroupInfoPanel" && game.Text("GroupInfoPanel/memberTitle") == "成员(2)", 5f));
            // With two members, the owner's exit first shows the LGame dissolve prompt; confirming
            // it removes the group from the dynamics, from the client's group list and from the
            // other member's groups.
            game.Click("GroupInfoPanel/exitButton");
            Assert.Equal(TelroNor.LGame.DEL_GROUP_PROMIT, game.Text("InfoPanel/Text"));
            game.Click("InfoPanel/OK");
            Assert.True(game.RunUntil(() => Current() == "DynamicPanel", 5f));
            Assert.Null(Row(game, "DynamicPanel/dynamincList", "德州之夜"));
            Assert.Empty(UserModel.instance.GetUserGroups(LoginModel.instance.uin));
            Assert.Empty(other.Transmit<TMsgResponseAddrBookUserGroups>(MSGID.MSGID_ADDRESSBOOK_USERGROUPS, new TMsgRequestAddrBookUserGroups()).stGroupProfile);
        }

        [Fact]
        public void J33_TheOwnerEditsTheIntroAndSharesTheGroup()
        {
            using var game = new GameDriver();
            Hub.HubTests.EnterHub(game);
            int groupId = MyGroup(game, "介绍群");
            OpenGroupFromDynamics(game, "介绍群");
            game.Click("GroupDynamincPanel/infoButton");
            Assert.True(game.RunUntil(() => Current() == "GroupInfoPanel" && game.Text("GroupInfoPanel/memberTitle") == "成员(1)", 5f));
            // The owner's buttons sit under groupOwnerRight and are found by that path alone.
            game.Click("groupOwnerRight/modifyGroupInfoButton");
            Assert.True(game.RunUntil(() => Current() == "ModifyGroupInfoPanel", 3f));
            Type(game, "ModifyGroupInfoPanel/modifyInput", "每周五晚八点");
            game.Click("ModifyGroupInfoPanel/mDoneButton");
            // The new intro shows on the info panel and is stored on the server's group record.
            Assert.True(game.RunUntil(() => Current() == "GroupInfoPanel" && game.Text("GroupInfoPanel/descText") == "每周五晚八点", 5f));
            Assert.Equal("每周五晚八点", GameServer.Groups.Find(groupId).Intro);

            game.Click("GroupInfoPanel/shareButton");
            // Msdk.WGPlatform keeps each share as text; the last one holds the session target, the
            // title, a line naming the creator and the group, and a dash-joined tail ending in the
            // group id.
            Assert.Equal("weixin session: 微扑克 | \"" + UserModel.instance.GetMyUserData().nickName + "\"创建了【介绍群】群，快来邀请更多的小伙伴加入吧！ | 0-0-0-0-0-0-0-" + groupId,
                Msdk.WGPlatform.Instance.shares.Last());
        }

        [Fact]
        public void J34_TheOwnerMakesAMemberManagerAndRemovesAnother()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("groups-other");
            using var third = new ProtoClient("groups-third");
            Hub.HubTests.EnterHub(game);
            int groupId = MyGroup(game, "管理群");
            // Both adds happen under Groups.Lock, so no other code taking that lock sees the group
            // between them.
            lock (GameServer.Groups.Lock)
            {
                GameServer.Groups.Add(GameServer.Groups.Find(groupId), other.Uin);
                GameServer.Groups.Add(GameServer.Groups.Find(groupId), third.Uin);
            }
            OpenGroupFromDynamics(game, "管理群");
            game.Click("GroupDynamincPanel/infoButton");
            Assert.True(game.RunUntil(() => Current() == "GroupInfoPanel" && game.Text("GroupInfoPanel/memberTitle") == "成员(3)", 5f));
            game.Click("groupOwnerRight/memeberManagerButton");
            // The wait asks for the last added member's row, so the list is complete before rows
            // are read.
            Assert.True(game.RunUntil(() => Current() == "GroupMemberManagerPanle" && Member(game, third.Uin) != null, 5f));
            Assert.Equal(TelroNor.LGame.GROUP_POSITION_HOST, Member(game, LoginModel.instance.uin).transform.Find("positionText").GetComponent<Text>().text);

            // Before operate is tapped, none of the other's three action buttons is shown.
            Assert.Empty(new[] { "delButton", "setManagerButton", "delManagerButton" }.Where(b => Member(game, other.Uin).transform.Find(b).gameObject.activeSelf));
            // Operate reveals the actions; making a manager shows the position badge with the
            // manager text and sets MANAGER on the server.
            Tap(Member(game, other.Uin).transform.Find("operatButton").gameObject);
            Tap(Member(game, other.Uin).transform.Find("setManagerButton").gameObject);
            Assert.True(game.RunUntil(() => Member(game, other.Uin).transform.Find("positionBg").gameObject.activeSelf
                && Member(game, other.Uin).transform.Find("positionText").GetComponent<Text>().text == TelroNor.LGame.GROUP_POSITION_MANAGER, 5f));
            Assert.Equal(Group.MANAGER, GameServer.Groups.Find(groupId).Position(other.Uin));

            Tap(Member(game, third.Uin).transform.Find("operatButton").gameObject);
            Tap(Member(game, third.Uin).transform.Find("delButton").gameObject);
            // Removing the third drops its row and leaves the owner and the new manager, while the
            // third has no groups left.
            Assert.True(game.RunUntil(() => Member(game, third.Uin) == null, 5f));
            Assert.Equal(2, Rows(game.Find("GroupMemberManagerPanle/memberList")).Length);
            Assert.Empty(third.Transmit<TMsgResponseAddrBookUserGroups>(MSGID.MSGID_ADDRESSBOOK_USERGROUPS, new TMsgRequestAddrBookUserGroups()).stGroupProfile);
            Assert.Contains(MSGID.MSGID_ONLINEDYNAMICREMIND, third.Pushes);     // told the group is gone
        }

        [Fact]
        public void J34_AFriendTheOwnerAddsIsInvitedAndJoinsOnAccepting()
        {
            using var game = new GameDriver();
            using var friend = new ProtoClient("groups-friend");
            Hub.HubTests.EnterHub(game);
            // The friend asks and the player agrees on the server, so the friend shows in the
            // add-member list.
            GameServer.Friends.Ask(friend.Uin, LoginModel.instance.uin);
            GameServer.Friends.Agree(LoginModel.instance.uin, friend.Uin);
            int groupId = MyGroup(game, "好友群");
            OpenGroupFromDynamics(game, "好友群");
            game.Click("GroupDynamincPanel/infoButton");
            Assert.True(game.RunUntil(() => Current() == "GroupInfoPanel" && game.Text("GroupInfoPanel/memberTitle") == "成员(1)", 5f));
            game.Click("groupOwnerRight/memeberManagerButton");
            Assert.True(game.RunUntil(() => Current() == "GroupMemberManagerPanle", 3f));
            game.Click("GroupMemberManagerPanle/addMemberButton");
            Assert.True(game.RunUntil(() => Current() == "AddGroupMemeberPanel" && game.Find("friendList/prefab(Clone)/checkToggle") != null, 5f));
            Assert.Equal("玩家" + friend.Uin, game.Text("friendList/prefab(Clone)/nameText"));
            // Checking the friend's toggle and confirming sends the invite and returns to the
            // member manager.
            game.Click("friendList/prefab(Clone)/checkToggle");
            game.Click("AddGroupMemeberPanel/okButton");
            Assert.True(game.RunUntil(() => Current() == "GroupMemberManagerPanle", 5f));

            var notices = friend.Transmit<TMsgResponeAddrBookGroupNotify>(MSGID.MSGID_ADDRESSBOOK_GROUP_NOTIFY, new TMsgRequestAddrBookGroupNotify());
            // The friend sees one invite notice for this group, and agreeing over its link makes
            // it a plain member.
            Assert.Equal((groupId, (int)EGroupNotifyType.E_GROUP_INVITE), (notices.vecGroupMsgList.Single().iGroupId, notices.vecGroupMsgList.Single().eGroupNotifyType));
            Assert.Equal(0, friend.Transmit<TMsgResponeAddrBookAgreeJoinGroup>(MSGID.MSGID_ADDRESSBOOK_AGREE_JOIN_GROUP,
                new TMsgRequestAddrBookAgreeJoinGroup { iGroupId = groupId, iReplyJoinGroup = 1 }).nResultID);
            Assert.Equal(Group.MEMBER, GameServer.Groups.Find(groupId).Position(friend.Uin));
        }

        [Fact]
        public void J35_AGroupFoundByItsNumberShowsItsInfoAndThePlayerApplies()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("groups-other");
            // The other creates the group before the player enters the hub, so the player is not a
            // member and only sees the profile.
            int groupId = other.Transmit<TMsgResponseAddrBookCreateGroup>(MSGID.MSGID_ADDRESSBOOK_CREATEGROUP,
                new TMsgRequestAddrBookCreateGroup { sGroupName = "公开群" }).stGroupProfile.iGroupID;
            Hub.HubTests.EnterHub(game);
            OpenTab(game, 0, "DynamicPanel");
            game.Click("DynamicPanel/openActionButton");
            game.Click("DynamicPanel/findGroupButton");
            Assert.True(game.RunUntil(() => Current() == "FindFriendPanel", 3f));
            // Type fires onEndEdit with the number, and the result row appears without any further
            // click.
            Type(game, "FindFriendPanel/textInput", groupId.ToString());
            Assert.True(game.RunUntil(() => game.Text("resultList/prefab(Clone)/nameText") == "公开群", 5f));
            game.Click("resultList/prefab(Clone)/clickButton");
            Assert.True(game.RunUntil(() => Current() == "GroupInfoPanel" && game.Text("GroupInfoPanel/groupNameText") == "公开群", 5f));
            Assert.Null(game.Find("GroupInfoPanel/exitButton"));    // not a member: apply, no leaving, no sharing
            Assert.Null(game.Find("GroupInfoPanel/shareButton"));
            Assert.Null(game.Find("memeberManagerButton"));                    // nor the owner's buttons
            Assert.Null(game.Find("modifyGroupInfoButton"));
            game.Click("GroupInfoPanel/applyButton");
            // Applying shows the wait message and gives the owner a single notice carrying the
            // player's uin.
            Assert.True(game.RunUntil(() => game.Text("InfoPanel/Text") == "申请成功，请等待对方通过你的申请。", 5f));
            var notices = other.Transmit<TMsgResponeAddrBookGroupNotify>(MSGID.MSGID_ADDRESSBOOK_GROUP_NOTIFY, new TMsgRequestAddrBookGroupNotify());
            Assert.Equal((long)LoginModel.instance.uin, notices.vecGroupMsgList.Single().lUin);
        }

        [Fact]
        public void J32_ABoardOpenedInTheGroupShowsInItsMessagesAndJoins()
        {
            using var game = new GameDriver();
            using var other = new ProtoClient("groups-other");
            Hub.HubTests.EnterHub(game);
            int groupId = MyGroup(game, "牌局群");
            lock (GameServer.Groups.Lock)
            {
                GameServer.Groups.Add(GameServer.Groups.Find(groupId), other.Uin);
            }
            // The other opens a game in the group through a sit-down request in the group-open
            // mode, with a name and the group id.
            TMsgRequestSitDown open = new TMsgRequestSitDown();
            open.nMode = (short)SITDOWN_MODE.SITMODE_TELRONOR_GROUP_OPENGAME;
            open.nZoneID = 2;
            open.iGameDurationTime = 60;
            open.sGameName = "群里的局";
            open.iGroupId = groupId;
            TMsgResponseSitDown opened = other.Request<TMsgResponseSitDown>(MSGID.MSGID_SITDOWN, open);
            Assert.Equal(0, opened.nResultID);

            OpenGroupFromDynamics(game, "牌局群");
            GameObject board = null;
            // A board row is told apart from chat rows by its GroupMessageBoardItem component.
            Assert.True(game.RunUntil(() => (board = Rows(game.Find("GroupDynamincPanel/messageGrid"))
                .FirstOrDefault(r => r.GetComponent<GroupMessageBoardItem>() != null)) != null, 5f));
            Assert.Equal("群里的局", board.transform.Find("boardNameText").GetComponent<Text>().text);
            Assert.Equal("5/10", board.transform.Find("blindText").GetComponent<Text>().text);
            // The board row shows the game's name, its blinds and the other as creator.
            Assert.Equal("玩家" + other.Uin, board.transform.Find("createrText").GetComponent<Text>().text);

            // Tapping the board loads the Texas play scene, and the player is among the watchers
            // of the table found by the password from the sit-down answer.
            Tap(board.transform.Find("clickButton").gameObject);
            Assert.True(game.RunUntil(() => Application.loadedLevelName == "PlayTexasScene_ugui", 5f));
            Assert.Contains(LoginModel.instance.uin, Boards.ByPassword(opened.sTablePassword).Watchers);
        }

        // ---- what the player does and sees

        private static string Current()
        {
            // The shown panel is MainScene's current one, compared by object name.
            return MainScene.instance.currShowPanel.name;
        }

        /// <summary>
        /// Skips the click when the panel already shows, then waits for it and ticks once more so
        /// its content is updated before checks.
        /// </summary>
        private static void OpenTab(GameDriver game, int tab, string panel)
        {
            if (Current() != panel)
            {
                game.Click("Canvas/bottomPanel/toggles" + tab);
            }
            Assert.True(game.RunUntil(() => Current() == panel, 3f));
            EngineHost.Tick();
        }

        /// <summary>
        /// Sets the text between activating and deactivating the field, then raises onEndEdit with
        /// it by hand, which panels read as the player finishing typing.
        /// </summary>
        private static void Type(GameDriver game, string path, string text)
        {
            InputField input = game.Find(path).GetComponent<InputField>();
            input.ActivateInputField();
            input.text = text;
            input.DeactivateInputField();
            input.onEndEdit.Invoke(text);
            EngineHost.Tick();
        }

        // a swipe of dx over the object, to the nearest parent that takes drags
        private static void Drag(GameObject go, float dx)
        {
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.pointerEnter = go;
            // Press and start are the same point, so the whole swipe is dx along x.
            data.pressPosition = data.position = new Vector2(360, 640);
            Transform t = go.transform;
            // The object or its first ancestor with an end-drag handler gets the begin, one move
            // and the end, as a quick swipe would.
            while (t.GetComponent<IEndDragHandler>() == null)
            {
                t = t.parent;
            }
            t.GetComponent<IBeginDragHandler>().OnBeginDrag(data);
            data.position += new Vector2(dx, 0);
            t.GetComponent<IDragHandler>().OnDrag(data);
            t.GetComponent<IEndDragHandler>().OnEndDrag(data);
            EngineHost.Tick();
        }

        // a tap on this very object (list rows share their names), to it or its nearest parent that takes clicks
        private static void Tap(GameObject go)
        {
            // pointerEnter is the object itself, so a handler on a parent can tell which child was
            // hit.
            PointerEventData data = new PointerEventData(EventSystem.current);
            data.pointerEnter = go;
            Transform t = go.transform;
            while (t.GetComponent<IPointerClickHandler>() == null)
            {
                t = t.parent;
            }
            t.GetComponent<IPointerClickHandler>().OnPointerClick(data);
            EngineHost.Tick();
        }

        // the shown rows of a list, top down: every active text of each
        private static string[] RowTexts(GameDriver game, string grid)
        {
            GameObject list = game.Find(grid);
            // Empty and inactive texts are dropped, so hidden parts of a row add nothing.
            return Rows(list).SelectMany(row => row.GetComponentsInChildren<Text>().Where(t => t.gameObject.activeInHierarchy && t.text != "")
                .Select(t => t.text)).ToArray();
        }

        private static GameObject[] Rows(GameObject list)
        {
            // Only active children with an ItemRender count as rows, sorted by height with the
            // highest first, so the order is the one on screen rather than the hierarchy's.
            return Enumerable.Range(0, list.transform.childCount).Select(i => list.transform.GetChild(i).gameObject)
                .Where(g => g.activeSelf && g.GetComponent<ItemRender>() != null)
                .OrderByDescending(g => g.GetComponent<RectTransform>().localPosition.y).ToArray();
        }

        private static GameObject Row(GameDriver game, string grid, string title)
        {
            GameObject list = game.Find(grid);
            // Returns null while the list is missing, so waits may call it before the panel
            // exists; the row's title text decides the match.
            return list == null ? null : Rows(list).FirstOrDefault(row => row.transform.Find("titleText").GetComponent<Text>().text == title);
        }

        private static GameObject Member(GameDriver game, uint uin)
        {
            GameObject list = game.Find("GroupMemberManagerPanle/memberList");
            // A member row is matched through the data its ItemRender holds, cast to
            // GroupMemberData.
            return list == null ? null : Rows(list).FirstOrDefault(row => ((GroupMemberData)row.GetComponent<ItemRender>().data).uin == uin);
        }

        // from the dynamics tab into the group's messages, as a player taps the group's row
        private static void OpenGroupFromDynamics(GameDriver game, string name)
        {
            OpenTab(game, 0, "DynamicPanel");
            GameObject row = null;
            // Waits for the group's row in the dynamics, taps its title and waits until the group
            // panel shows this group's name.
            Assert.True(game.RunUntil(() => (row = Row(game, "DynamicPanel/dynamincList", name)) != null, 5f));
            Tap(row.transform.Find("titleText").gameObject);
            Assert.True(game.RunUntil(() => Current() == "GroupDynamincPanel" && game.Text("GroupDynamincPanel/groupNameText") == name, 5f));
        }

        // ---- set-up: groups made through the game's own model, or by the other player

        // a group of the player's, made as the create button does
        private static int MyGroup(GameDriver game, string name)
        {
            // Goes through GroupModel, waits until the player's group list has the name and
            // returns that group's id; with two groups of one name, the first found is taken.
            GroupModel.Instance.RequestCreateGroup(name);
            Assert.True(game.RunUntil(() => UserModel.instance.GetUserGroups(LoginModel.instance.uin).Any(g => g.groupName == name), 5f));
            return UserModel.instance.GetUserGroups(LoginModel.instance.uin).First(g => g.groupName == name).groupId;
        }

        // a group of the other player's that the player is in and has read (the server's state, as after an accepted application)
        private static int GroupWith(ProtoClient other, string name)
        {
            int groupId = other.Transmit<TMsgResponseAddrBookCreateGroup>(MSGID.MSGID_ADDRESSBOOK_CREATEGROUP,
                new TMsgRequestAddrBookCreateGroup { sGroupName = name }).stGroupProfile.iGroupID;
            lock (GameServer.Groups.Lock)
            {
                // The player is added on the server, then its read mark for the group is set to
                // the current Seq, so every message so far counts as read.
                GameServer.Groups.Add(GameServer.Groups.Find(groupId), LoginModel.instance.uin);
                GameServer.Groups.SetRead(LoginModel.instance.uin, groupId.ToString(), GameServer.Groups.Seq);
            }
            return groupId;
        }

        private static void Say(ProtoClient who, int groupId, string text)
        {
            // Fails the test at once if the chat is refused, so later waits do not time out on a
            // line never sent.
            Assert.Equal(0, who.Transmit<TMsgResponseAddrBookChat>(MSGID.MSGID_ADDRESSBOOK_CHAT,
                new TMsgResquestAddrBookGroupChat { iGroupID = groupId, sMsgContent = text }).nResult);
        }
    }
}
