// Game server stand-in: the groups (address book) — each group's members with their positions, its messages (system
// lines, chat lines, and the boards opened in it, taken from Boards as they appear), the group notifications (invites and
// applications) waiting for each user, and what each user has read. Every message and notification gets the next number
// of one counter; a client asks "what is newer than the number I had" (lReqTime), and what it has read is kept by number.
using System;
using System.Collections.Generic;
using System.Linq;
using MiniGameClientProto;
using Wup.Jce;

namespace GameServer
{
    public class Group
    {
        public const int HOST = 100;        // 群主
        public const int MANAGER = 90;      // 管理员
        public const int MEMBER = 1;

        public int Id;
        public string Name;
        public uint Creator;
        public long CreateTime;
        public string Intro;
        public readonly List<GroupMember> Members = new List<GroupMember>();
        public readonly List<GroupMessage> Messages = new List<GroupMessage>();
        public readonly HashSet<string> BoardIds = new HashSet<string>();     // 已成为消息的牌局

        public GroupMember Member(uint uin)
        {
            return Members.Find(m => m.Uin == uin);
        }

        public int Position(uint uin)
        {
            GroupMember member = Member(uin);
            return member == null ? 0 : member.Position;
        }
    }

    public class GroupMember
    {
        public uint Uin;
        public int Position;
        public long JoinTime;
    }

    public class GroupMessage
    {
        public long Seq;
        public int Type;            // ClientGroupMessage.GroupMessageType: 0 文字, 1 开局, 3 聊天
        public long Time;           // unix 秒
        public JceStruct Content;   // TGroupMessageText, TGroupOpenGameInfo, TGroupChatMessage
        public uint Sender;
    }

    public class GroupNotice
    {
        public long Seq;
        public uint To;
        public TGroupNotify Notify;
    }

    public static class Groups
    {
        public const int MaxCreate = 5;     // 每人最多建群数

        private static readonly object groupsLock = new object();
        private static readonly Dictionary<int, Group> groups = new Dictionary<int, Group>();
        private static readonly List<GroupNotice> notices = new List<GroupNotice>();
        private static readonly Dictionary<string, long> read = new Dictionary<string, long>();    // "uin/群号" 读到的消息号, "uin/n" 通知
        private static int nextId;
        private static long seq;

        public static object Lock
        {
            get { return groupsLock; }
        }

        public static void Clear()
        {
            lock (groupsLock)
            {
                groups.Clear();
                notices.Clear();
                read.Clear();
                nextId = 100001;
                seq = 0;
            }
        }

        public static long Seq
        {
            get { return seq; }
        }

        public static Group Create(uint creator, string name)
        {
            Group group = new Group { Id = nextId++, Name = name, Creator = creator, CreateTime = Boards.Now() };
            group.Members.Add(new GroupMember { Uin = creator, Position = Group.HOST, JoinTime = group.CreateTime });
            groups[group.Id] = group;
            return group;
        }

        public static Group Find(int id)
        {
            return groups.GetValueOrDefault(id);
        }

        public static void Delete(Group group)
        {
            groups.Remove(group.Id);
            notices.RemoveAll(n => n.Notify.iGroupId == group.Id);
        }

        public static List<Group> Of(uint uin)
        {
            return groups.Values.Where(g => g.Member(uin) != null).OrderBy(g => g.Id).ToList();
        }

        public static List<Group> All()
        {
            return groups.Values.OrderBy(g => g.Id).ToList();
        }

        public static void Add(Group group, uint uin)
        {
            if (group.Member(uin) == null)
                group.Members.Add(new GroupMember { Uin = uin, Position = Group.MEMBER, JoinTime = Boards.Now() });
        }

        public static GroupMessage AddMessage(Group group, int type, JceStruct content, uint sender, long time)
        {
            GroupMessage message = new GroupMessage { Seq = ++seq, Type = type, Time = time, Content = content, Sender = sender };
            group.Messages.Add(message);
            return message;
        }

        // 系统消息；by: 引起它的人（对他不算未读）
        public static void AddText(Group group, string text, uint by)
        {
            TGroupMessageText content = new TGroupMessageText();
            content.strValue = text;
            AddMessage(group, 0, content, by, Boards.Now());
        }

        // 群里新开的牌局成为一条开局消息
        public static void TakeBoards(Group group)
        {
            foreach (Board board in Boards.All())
            {
                if (board.GroupId != group.Id || !group.BoardIds.Add(board.Id))
                    continue;
                TGroupOpenGameInfo info = new TGroupOpenGameInfo();
                info.iSmallBlind = board.SmallBlind;
                info.iBigBlind = board.BigBlind;
                info.bGameOpen = board.StartTime != 0;
                info.sGameName = board.Name;
                info.iGameDurationTime = board.Duration;
                info.iGameStartTime = (int)board.StartTime;
                info.lOpenGameHost = board.Owner;
                info.sTablePassword = board.Password;
                info.sBoardId = board.Id;
                info.strOpenGameNickName = Profiles.Get(board.Owner).Name;
                info.strFaceUrl = "";
                AddMessage(group, 1, info, board.Owner, board.CreateTime);
            }
        }

        public static void AddNotice(uint to, TGroupNotify notify)
        {
            notices.RemoveAll(n => n.To == to && n.Notify.iGroupId == notify.iGroupId && n.Notify.lUin == notify.lUin
                && n.Notify.eGroupNotifyType == notify.eGroupNotifyType);
            notices.Add(new GroupNotice { Seq = ++seq, To = to, Notify = notify });
        }

        public static GroupNotice FindNotice(uint to, int groupId, uint uin, int type)
        {
            return notices.Find(n => n.To == to && n.Notify.iGroupId == groupId && n.Notify.lUin == uin && n.Notify.eGroupNotifyType == type);
        }

        // 申请处理完：给所有管理者的这条申请都不再等
        public static void RemoveApplies(int groupId, uint applicant)
        {
            notices.RemoveAll(n => n.Notify.iGroupId == groupId && n.Notify.lUin == applicant && n.Notify.eGroupNotifyType == 1);
        }

        public static void RemoveNotice(GroupNotice notice)
        {
            notices.Remove(notice);
        }

        public static List<GroupNotice> NoticesOf(uint uin, long after)
        {
            return notices.Where(n => n.To == uin && n.Seq > after).ToList();
        }

        public static long Read(uint uin, string key)
        {
            return read.GetValueOrDefault(uin + "/" + key);
        }

        public static void SetRead(uint uin, string key, long value)
        {
            read[uin + "/" + key] = value;
        }
    }
}
