// Game server stand-in: the groups (address book, ADDRESSBOOK_* 1340-1390). Requests come wrapped in
// TMsgTransmitMsg{vMsgData}, answers go back plain. Create a group, its info and intro, my groups (1354), invite friends,
// apply and agree, members' positions, remove a member, leave, dissolve; group messages and chat, the boards opened in a
// group (from Boards), the notifications, the dynamics feed, find a user or a group. Members online are told: 220
// (SENDONLINEGROUPREMIND, a new message in a group) and 221 (ONLINEDYNAMICREMIND, fetch the dynamics again; type 3 with a
// group id: that group is gone for you). Everything is answered from Groups.
using System;
using System.Collections.Generic;
using System.Linq;
using MiniGameClientProto;
using Wup.Jce;

namespace GameServer
{
    public static class GroupHandlers
    {
        // Const.RES_* of the client
        private const short RES_Err_Invalid_Param = 1;
        private const short RES_ERR_MEMBERPOSTIONFAIL = 1009;
        private const short RES_ERR_NotGroupMaster = 1011;
        private const short RES_ERR_GroupMember = 1012;
        private const short RES_ERR_NotGroupMember = 1013;
        private const short RES_ERR_USERCREATEGROUPREACHLIMIT = 1019;
        private const short RES_ERR_GroupNameEmpty = 1021;
        private const short RES_ERR_GroupIntroEmpty = 1022;
        private const short RES_ERR_GroupNoExist = 1023;
        private const short RES_ERR_AGREEAPPLYJOINGROUPFAIL = 1031;
        private const short RES_ERR_AGREEGROUPFAIL = 1006;

        private const int PUSH_UPDATE = 1;      // TMsgPushDynamicNeedUpdate.iType: 动态有更新
        private const int PUSH_GROUP_GONE = 3;  // 不再在这个群里

        public static void Register()
        {
            Groups.Clear();
            On<TMsgRequestAddrBookCreateGroup>(MSGID.MSGID_ADDRESSBOOK_CREATEGROUP, CreateGroup);
            On<TMsgRequestAddrBookGetGroupInfo>(MSGID.MSGID_ADDRESSBOOK_GETGROUPINFO, GetGroupInfo);
            On<TMsgRequestAddrBookModifyGroup>(MSGID.MSGID_ADDRESSBOOK_MODIFYGROUPINFO, ModifyGroup);
            On<TMsgRequestAddrBookUserGroups>(MSGID.MSGID_ADDRESSBOOK_USERGROUPS, UserGroups);
            On<TMsgRequestAddrBookAddFriendsToGroup>(MSGID.MSGID_ADDRESSBOOK_ADDFRIENDSTOGROUP, AddFriends);
            On<TMsgRequestAddrBookAgreeJoinGroup>(MSGID.MSGID_ADDRESSBOOK_AGREE_JOIN_GROUP, AgreeInvite);
            On<TMsgRequestAddrBookGroupApply>(MSGID.MSGID_ADDRESSBOOK_GROUP_APPLY_JOIN, Apply);
            On<TMsgRequestAddrBookGroupAgreeApply>(MSGID.MSGID_ADDRESSBOOK_GROUP_AGREE_JOIN, AgreeApply);
            On<TMsgRequestAddrBookSetGroupPosition>(MSGID.MSGID_ADDRESSBOOK_GROUP_SETPOSITION, SetPosition);
            On<TMsgRequestAddrBookDelMemFromGroup>(MSGID.MSGID_ADDRESSBOOK_DELFRIENDSFROMGROUP, DelMember);
            On<TMsgRequestAddrBookRetreatGroup>(MSGID.MSGID_ADDRESSBOOK_FRIENDRETREATGROUP, Retreat);
            On<TMsgRequestAddrBookMasterDelGroup>(MSGID.MSGID_ADDRESSBOOK_MASTER_DEL_GROUP, Dissolve);
            On<TMsgRequestAddrBookGroupMessage>(MSGID.MSGID_ADDRESSBOOK_GROUP_GET_MESSAGE, GetMessages);
            On<TMsgResquestAddrBookGroupChat>(MSGID.MSGID_ADDRESSBOOK_CHAT, Chat);
            On<TMsgRequestAddrBookGroupBoard>(MSGID.MSGID_ADDRESSBOOK_GROUP_GET_BOARD, GroupBoards);
            On<TMsgRequestAddrBookGroupNotify>(MSGID.MSGID_ADDRESSBOOK_GROUP_NOTIFY, Notifications);
            On<TMsgRequestAddrBookDynamic>(MSGID.MSGID_ADDRESSBOOK_DYBAMIC, Dynamics);
            On<TMsgRequestAddrBookFindFriendAndGroup>(MSGID.MSGID_ADDRESSBOOK_FINDFRIENDANDGROUP, Find);
        }

        // 拆开 TMsgTransmitMsg, 在 Groups 的锁里处理
        private static void On<T>(MSGID msgId, Func<Session, T, JceStruct> handler) where T : JceStruct, new()
        {
            Handlers.On<TMsgTransmitMsg>(msgId, (session, req) =>
            {
                T inner = Session.Parse<T>(req.vMsgData.ToArray());
                lock (Groups.Lock)
                {
                    return handler(session, inner);
                }
            });
        }

        private static TMsgResponseAddrBookCreateGroup CreateGroup(Session session, TMsgRequestAddrBookCreateGroup req)
        {
            uint uin = session.User.Uin;
            TMsgResponseAddrBookCreateGroup rsp = new TMsgResponseAddrBookCreateGroup();
            if (string.IsNullOrWhiteSpace(req.sGroupName))
                rsp.nResult = RES_ERR_GroupNameEmpty;
            else if (Groups.Of(uin).Count(g => g.Creator == uin) >= Groups.MaxCreate)
                rsp.nResult = RES_ERR_USERCREATEGROUPREACHLIMIT;
            if (rsp.nResult != 0)
                return rsp;
            Group group = Groups.Create(uin, req.sGroupName.Trim());
            Groups.AddText(group, Name(uin) + "创建了群", uin);
            Program.Log("group " + group.Id + " \"" + group.Name + "\" created by uin " + uin);
            rsp.stGroupProfile = Profile(session, group);
            return rsp;
        }

        private static TMsgResponseAddrBookGetGroupInfo GetGroupInfo(Session session, TMsgRequestAddrBookGetGroupInfo req)
        {
            TMsgResponseAddrBookGetGroupInfo rsp = new TMsgResponseAddrBookGetGroupInfo();
            Group group = Groups.Find(req.iGroupId);
            if (group == null)
                rsp.nResultID = RES_ERR_GroupNoExist;
            else
                rsp.tGroupProfile = Profile(session, group);
            return rsp;
        }

        // 群主改群名、群介绍
        private static TMsgResponseAddrBookModifyGroup ModifyGroup(Session session, TMsgRequestAddrBookModifyGroup req)
        {
            TMsgResponseAddrBookModifyGroup rsp = new TMsgResponseAddrBookModifyGroup();
            Group group = Groups.Find(req.iGroupId);
            if (group == null)
                rsp.nResult = RES_ERR_GroupNoExist;
            else if (group.Position(session.User.Uin) != Group.HOST)
                rsp.nResult = RES_ERR_NotGroupMaster;
            else if (string.IsNullOrEmpty(req.strGroupName) && string.IsNullOrEmpty(req.strGroupIntro))
                rsp.nResult = RES_ERR_GroupIntroEmpty;
            else
            {
                if (!string.IsNullOrEmpty(req.strGroupName))
                    group.Name = req.strGroupName;
                if (!string.IsNullOrEmpty(req.strGroupIntro))
                    group.Intro = req.strGroupIntro;
            }
            return rsp;
        }

        private static TMsgResponseAddrBookUserGroups UserGroups(Session session, TMsgRequestAddrBookUserGroups req)
        {
            TMsgResponseAddrBookUserGroups rsp = new TMsgResponseAddrBookUserGroups();
            rsp.stGroupProfile = Groups.Of(req.lUin != 0 ? (uint)req.lUin : session.User.Uin).Select(g => Profile(session, g)).ToList();
            rsp.iUserMaxCanCreateGroup = Groups.MaxCreate;
            return rsp;
        }

        // 群主、管理员邀请好友：给每人一条邀请通知
        private static TMsgResponseAddrBookAddFriendsToGroup AddFriends(Session session, TMsgRequestAddrBookAddFriendsToGroup req)
        {
            uint uin = session.User.Uin;
            TMsgResponseAddrBookAddFriendsToGroup rsp = new TMsgResponseAddrBookAddFriendsToGroup();
            Group group = Groups.Find(req.iGroupID);
            if (group == null)
                rsp.nResultID = RES_ERR_GroupNoExist;
            else if (group.Position(uin) < Group.MANAGER)
                rsp.nResultID = RES_ERR_NotGroupMaster;
            else
            {
                foreach (long friend in req.vecAddFriendList ?? new List<long>())
                {
                    if (group.Member((uint)friend) != null)
                        continue;
                    Groups.AddNotice((uint)friend, Notify(uin, group, 0, Name(uin) + "邀请你加入群"));
                    PushDynamic(session, (uint)friend, PUSH_UPDATE, 0);
                }
            }
            return rsp;
        }

        // 被邀请的人接受(1)或忽略(2)邀请
        private static TMsgResponeAddrBookAgreeJoinGroup AgreeInvite(Session session, TMsgRequestAddrBookAgreeJoinGroup req)
        {
            uint uin = session.User.Uin;
            TMsgResponeAddrBookAgreeJoinGroup rsp = new TMsgResponeAddrBookAgreeJoinGroup();
            Group group = Groups.Find(req.iGroupId);
            GroupNotice invite = Groups.NoticesOf(uin, 0).Find(n => n.Notify.iGroupId == req.iGroupId && n.Notify.eGroupNotifyType == 0);
            if (group == null)
                rsp.nResultID = RES_ERR_GroupNoExist;
            else if (invite == null && group.Member(uin) == null)
                rsp.nResultID = RES_ERR_AGREEGROUPFAIL;
            else
            {
                if (invite != null)
                    Groups.RemoveNotice(invite);
                if (req.iReplyJoinGroup == 1)
                    Join(session, group, uin);
                rsp.stGroupProfile = Profile(session, group);
            }
            return rsp;
        }

        // 申请入群：群主和管理员各收到一条申请通知
        private static TMsgResponseAddrBookGroupApply Apply(Session session, TMsgRequestAddrBookGroupApply req)
        {
            uint uin = session.User.Uin;
            TMsgResponseAddrBookGroupApply rsp = new TMsgResponseAddrBookGroupApply();
            Group group = Groups.Find(req.iGroupId);
            if (group == null)
                rsp.nResultID = RES_ERR_GroupNoExist;
            else if (group.Member(uin) != null)
                rsp.nResultID = RES_ERR_GroupMember;
            else
            {
                foreach (GroupMember manager in group.Members.Where(m => m.Position >= Group.MANAGER))
                {
                    Groups.AddNotice(manager.Uin, Notify(uin, group, 1, "申请加入" + group.Name));
                    PushDynamic(session, manager.Uin, PUSH_UPDATE, 0);
                }
            }
            return rsp;
        }

        // 群主、管理员同意(1)或忽略(2)入群申请
        private static TMsgResponseAddrBookGroupApply AgreeApply(Session session, TMsgRequestAddrBookGroupAgreeApply req)
        {
            uint uin = session.User.Uin;
            uint applicant = (uint)req.lUin;
            TMsgResponseAddrBookGroupApply rsp = new TMsgResponseAddrBookGroupApply();
            Group group = Groups.Find(req.iGroupId);
            if (group == null)
                rsp.nResultID = RES_ERR_GroupNoExist;
            else if (group.Position(uin) < Group.MANAGER)
                rsp.nResultID = RES_ERR_NotGroupMaster;
            else if (Groups.FindNotice(uin, group.Id, applicant, 1) == null && group.Member(applicant) == null)
                rsp.nResultID = RES_ERR_AGREEAPPLYJOINGROUPFAIL;
            else
            {
                Groups.RemoveApplies(group.Id, applicant);
                if (req.iReplyJoinGroup == 1 && group.Member(applicant) == null)
                {
                    Join(session, group, applicant);
                    PushDynamic(session, applicant, PUSH_UPDATE, 0);
                }
            }
            return rsp;
        }

        // 群主设、撤管理员
        private static TMsgResponseAddrBookSetGroupPosition SetPosition(Session session, TMsgRequestAddrBookSetGroupPosition req)
        {
            TMsgResponseAddrBookSetGroupPosition rsp = new TMsgResponseAddrBookSetGroupPosition();
            Group group = Groups.Find(req.iGroupId);
            GroupMember member = group == null ? null : group.Member((uint)req.lMemberUin);
            if (group == null)
                rsp.nResut = RES_ERR_GroupNoExist;
            else if (group.Position(session.User.Uin) != Group.HOST)
                rsp.nResut = RES_ERR_NotGroupMaster;
            else if (member == null || member.Position == Group.HOST)
                rsp.nResut = RES_ERR_MEMBERPOSTIONFAIL;
            else if (req.iMemberPosition != Group.MANAGER && req.iMemberPosition != Group.MEMBER)
                rsp.nResut = RES_Err_Invalid_Param;
            else
                member.Position = req.iMemberPosition;
            return rsp;
        }

        // 群主可移出任何人，管理员可移出普通成员
        private static TMsgResponseAddrBookDelMemFromGroup DelMember(Session session, TMsgRequestAddrBookDelMemFromGroup req)
        {
            TMsgResponseAddrBookDelMemFromGroup rsp = new TMsgResponseAddrBookDelMemFromGroup();
            Group group = Groups.Find(req.iGroupId);
            GroupMember member = group == null ? null : group.Member((uint)req.lMemberUin);
            int mine = group == null ? 0 : group.Position(session.User.Uin);
            if (group == null)
                rsp.nResut = RES_ERR_GroupNoExist;
            else if (member == null)
                rsp.nResut = RES_ERR_NotGroupMember;
            else if (mine < Group.MANAGER || member.Position >= mine)
                rsp.nResut = RES_ERR_NotGroupMaster;
            else
            {
                group.Members.Remove(member);
                Groups.AddText(group, Name(member.Uin) + "被移出了群", session.User.Uin);
                PushDynamic(session, member.Uin, PUSH_GROUP_GONE, group.Id);
                PushMessage(session, group);
            }
            return rsp;
        }

        // 成员退群；群主只能解散
        private static TMsgResponseAddrBookRetreatGroup Retreat(Session session, TMsgRequestAddrBookRetreatGroup req)
        {
            uint uin = session.User.Uin;
            TMsgResponseAddrBookRetreatGroup rsp = new TMsgResponseAddrBookRetreatGroup();
            Group group = Groups.Find(req.iGroupID);
            GroupMember member = group == null ? null : group.Member(uin);
            if (group == null)
                rsp.nResut = RES_ERR_GroupNoExist;
            else if (member == null)
                rsp.nResut = RES_ERR_NotGroupMember;
            else if (member.Position == Group.HOST)
                rsp.nResut = RES_Err_Invalid_Param;
            else
            {
                group.Members.Remove(member);
                Groups.AddText(group, Name(uin) + "退出了群", uin);
                PushMessage(session, group);
            }
            return rsp;
        }

        private static TMsgResponseAddrBookMasterDelGroup Dissolve(Session session, TMsgRequestAddrBookMasterDelGroup req)
        {
            TMsgResponseAddrBookMasterDelGroup rsp = new TMsgResponseAddrBookMasterDelGroup();
            Group group = Groups.Find(req.iGroupId);
            if (group == null)
                rsp.nResut = RES_ERR_GroupNoExist;
            else if (group.Position(session.User.Uin) != Group.HOST)
                rsp.nResut = RES_ERR_NotGroupMaster;
            else
            {
                Groups.Delete(group);
                foreach (GroupMember member in group.Members.Where(m => m.Uin != session.User.Uin))
                    PushDynamic(session, member.Uin, PUSH_GROUP_GONE, group.Id);
            }
            return rsp;
        }

        // 比 lReqTime 新的消息（含群里新开的牌局）；读到这里
        private static TMsgResponseAddrBookGroupMessage GetMessages(Session session, TMsgRequestAddrBookGroupMessage req)
        {
            uint uin = session.User.Uin;
            TMsgResponseAddrBookGroupMessage rsp = new TMsgResponseAddrBookGroupMessage();
            rsp.iGroupId = req.iGroupID;
            rsp.msgLists = new List<TGroupMessageProfile>();
            Group group = Groups.Find(req.iGroupID);
            if (group == null)
                rsp.nResut = RES_ERR_GroupNoExist;
            else if (group.Member(uin) == null)
                rsp.nResut = RES_ERR_NotGroupMember;
            if (rsp.nResut != 0)
                return rsp;
            Groups.TakeBoards(group);
            rsp.sGroupName = group.Name;
            rsp.lReqTime = Groups.Seq;
            foreach (GroupMessage message in group.Messages.Where(m => m.Seq > req.lReqTime))
            {
                TGroupMessageProfile profile = new TGroupMessageProfile();
                profile.type = message.Type;
                profile.lTime = message.Time;
                profile.bytes = new List<byte>(Session.Bytes(message.Content));
                rsp.msgLists.Add(profile);
            }
            Groups.SetRead(uin, group.Id.ToString(), Groups.Seq);
            return rsp;
        }

        private static TMsgResponseAddrBookChat Chat(Session session, TMsgResquestAddrBookGroupChat req)
        {
            uint uin = session.User.Uin;
            TMsgResponseAddrBookChat rsp = new TMsgResponseAddrBookChat();
            Group group = Groups.Find(req.iGroupID);
            if (group == null)
                rsp.nResult = RES_ERR_GroupNoExist;
            else if (group.Member(uin) == null)
                rsp.nResult = RES_ERR_NotGroupMember;
            else if (string.IsNullOrEmpty(req.sMsgContent))
                rsp.nResult = RES_Err_Invalid_Param;
            else
            {
                TGroupChatMessage chat = new TGroupChatMessage();
                chat.strChatMsgId = Guid.NewGuid().ToString("N");
                chat.lSenderUin = uin;
                chat.iGroupID = group.Id;
                chat.iMsgType = req.iMsgType;
                chat.lSendTime = Boards.Now();
                chat.sMsgContent = req.sMsgContent;
                chat.sSenderNickName = Name(uin);
                chat.sSenderFaceUrl = "";
                Groups.AddMessage(group, 3, chat, uin, chat.lSendTime);
                PushMessage(session, group);
            }
            return rsp;
        }

        // 群里没结束的牌局：大厅的全部牌局里这个群的
        private static TMsgResponseAddrBookGroupBoard GroupBoards(Session session, TMsgRequestAddrBookGroupBoard req)
        {
            TMsgResponseAddrBookGroupBoard rsp = new TMsgResponseAddrBookGroupBoard();
            rsp.vecGroupBoard = new List<TGroupBoardInfo>();
            Group group = Groups.Find(req.iGroupId);
            if (group == null)
                rsp.nResut = RES_ERR_GroupNoExist;
            else if (group.Member(session.User.Uin) == null)
                rsp.nResut = RES_ERR_NotGroupMember;
            if (rsp.nResut != 0)
                return rsp;
            TMsgTransmitMsg all = new TMsgTransmitMsg();
            all.vMsgData = new List<byte>();
            TMsgResponseAddrBookGroupAllBoard boards = (TMsgResponseAddrBookGroupAllBoard)Handlers.HandleMsg(session, (int)MSGID.MSGID_GROUP_ALLBOARDMSG, Session.Bytes(all));
            rsp.vecGroupBoard = boards.vecGroupBoard.Where(b => b.iGroupId == group.Id).ToList();
            return rsp;
        }

        // 比 lReqTime 新的通知；看过了
        private static TMsgResponeAddrBookGroupNotify Notifications(Session session, TMsgRequestAddrBookGroupNotify req)
        {
            uint uin = session.User.Uin;
            TMsgResponeAddrBookGroupNotify rsp = new TMsgResponeAddrBookGroupNotify();
            rsp.lReqTime = Groups.Seq;
            rsp.vecGroupMsgList = Groups.NoticesOf(uin, req.lReqTime).Select(n => n.Notify).ToList();
            Groups.SetRead(uin, "n", Groups.Seq);
            return rsp;
        }

        // 动态：没看的通知一条（iType 0），每个群一条（iType 1, iKey1 群号：最后一条消息、未读数），客户端只留最后一次的回答
        private static TMsgResponeAddrBookDynamic Dynamics(Session session, TMsgRequestAddrBookDynamic req)
        {
            uint uin = session.User.Uin;
            TMsgResponeAddrBookDynamic rsp = new TMsgResponeAddrBookDynamic();
            rsp.lReqTime = Groups.Seq;
            rsp.vecDynamicList = new List<TDynamicMessage>();
            List<GroupNotice> waiting = Groups.NoticesOf(uin, Groups.Read(uin, "n"));
            if (waiting.Count > 0)
            {
                TGroupNotify last = waiting[waiting.Count - 1].Notify;
                TDynamicMessage dynamic = new TDynamicMessage();
                dynamic.iType = 0;
                dynamic.strTitle = last.eGroupNotifyType == 1 ? last.sNickName : last.sGroupName;
                dynamic.strContent = last.sApplyMsg;
                dynamic.lLastTime = last.lMessageTime;
                dynamic.strIcon = "";
                dynamic.iNoReadMsgNum = waiting.Count;
                rsp.vecDynamicList.Add(dynamic);
            }
            foreach (Group group in Groups.Of(uin))
            {
                Groups.TakeBoards(group);
                long read = Groups.Read(uin, group.Id.ToString());
                int unread = group.Messages.Count(m => m.Seq > read && m.Sender != uin);
                GroupMessage last = group.Messages.LastOrDefault();
                if (last == null)
                    continue;
                TDynamicMessage dynamic = new TDynamicMessage();
                dynamic.iType = 1;
                dynamic.strTitle = group.Name;
                dynamic.strContent = Describe(last);
                dynamic.lLastTime = last.Time;
                dynamic.strIcon = "";
                dynamic.iKey1 = group.Id;
                dynamic.iNoReadMsgNum = unread;
                rsp.vecDynamicList.Add(dynamic);
            }
            return rsp;
        }

        // 按号码找用户或群，按名字找群
        private static TMsgResponseAddrBookFindFriendAndGroup Find(Session session, TMsgRequestAddrBookFindFriendAndGroup req)
        {
            TMsgResponseAddrBookFindFriendAndGroup rsp = new TMsgResponseAddrBookFindFriendAndGroup();
            rsp.stFindFriendAndGroup = new List<TFindFriendAndGroupMsg>();
            string key = (req.strFindId ?? "").Trim();
            if (key.Length == 0)
                return rsp;
            uint number;
            User user = uint.TryParse(key, out number) ? session.State.FindUser(number) : null;
            if (user != null)
            {
                TFriendProfile friend = new TFriendProfile();
                friend.sOpenID = user.OpenId;
                friend.lUin = user.Uin;
                friend.sNickName = Name(user.Uin);
                friend.sIconUrl = "";
                rsp.stFindFriendAndGroup.Add(Found(0, friend));
            }
            foreach (Group group in Groups.All().Where(g => g.Id.ToString() == key || g.Name.Contains(key)))
                rsp.stFindFriendAndGroup.Add(Found(1, Profile(session, group)));
            return rsp;
        }

        private static TFindFriendAndGroupMsg Found(int type, JceStruct what)
        {
            TFindFriendAndGroupMsg found = new TFindFriendAndGroupMsg();
            found.iType = type;
            found.bytes = new List<byte>(Session.Bytes(what));
            return found;
        }

        private static void Join(Session session, Group group, uint uin)
        {
            Groups.Add(group, uin);
            Groups.AddText(group, Name(uin) + "加入了群", uin);
            PushMessage(session, group);
        }

        private static string Name(uint uin)
        {
            return Profiles.Get(uin).Name;
        }

        private static string Describe(GroupMessage message)
        {
            if (message.Content is TGroupChatMessage chat)
                return chat.sSenderNickName + "：" + chat.sMsgContent;
            if (message.Content is TGroupOpenGameInfo game)
                return game.strOpenGameNickName + "新建了：" + game.sGameName;
            return ((TGroupMessageText)message.Content).strValue;
        }

        private static TGroupNotify Notify(uint from, Group group, int type, string text)
        {
            TGroupNotify notify = new TGroupNotify();
            notify.lUin = from;
            notify.sNickName = Name(from);
            notify.iGroupId = group.Id;
            notify.sGroupName = group.Name;
            notify.sApplyMsg = text;
            notify.lMessageTime = Boards.Now();
            notify.eGroupNotifyType = type;
            notify.strFaceUrl = "";
            return notify;
        }

        private static TGroupProfile Profile(Session session, Group group)
        {
            TGroupProfile profile = new TGroupProfile();
            profile.iGroupID = group.Id;
            profile.sGroupName = group.Name;
            profile.lCreater = group.Creator;
            profile.lCreateTime = group.CreateTime;
            profile.sGroupPic = "";
            profile.strGroupIntro = group.Intro;
            profile.vecApplyList = new List<TGroupApplyMemberProfile>();
            profile.vMember = new List<TGroupMemberProfile>();
            foreach (GroupMember member in group.Members)
            {
                User user = session.State.FindUser(member.Uin);
                TGroupMemberProfile one = new TGroupMemberProfile();
                one.lUin = member.Uin;
                one.strOpenId = user != null ? user.OpenId : "";
                one.sNickName = Name(member.Uin);
                one.strFaceUrl = "";
                one.sProvice = "";
                one.sCity = "";
                one.position = member.Position;
                one.lJoinTime = member.JoinTime;
                profile.vMember.Add(one);
            }
            return profile;
        }

        // 群里有新消息：告诉在线的成员（220）
        private static void PushMessage(Session session, Group group)
        {
            TMsgPushGroupChatMsg push = new TMsgPushGroupChatMsg();
            push.iGroupID = group.Id;
            foreach (GroupMember member in group.Members)
            {
                Session online = session.State.FindSession(member.Uin);
                if (online != null)
                    online.Push(MSGID.MSGID_SENDONLINEGROUPREMIND, push);
            }
        }

        // 让在线的人重新拉动态（221）
        private static void PushDynamic(Session session, uint uin, int type, int groupId)
        {
            Session online = session.State.FindSession(uin);
            if (online == null)
                return;
            TMsgPushDynamicNeedUpdate push = new TMsgPushDynamicNeedUpdate();
            push.iType = type;
            push.iGroupId = groupId;
            online.Push(MSGID.MSGID_ONLINEDYNAMICREMIND, push);
        }
    }
}
