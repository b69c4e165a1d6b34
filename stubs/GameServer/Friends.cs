// Game server stand-in: who is whose friend, and who asked to be whose friend (the new-friend list of the one asked).
// A request stays until it is agreed; a friendship is kept on both sides, in the order it was made.
using System.Collections.Generic;

namespace GameServer
{
    public static class Friends
    {
        private static readonly object friendsLock = new object();
        private static readonly Dictionary<uint, List<uint>> friends = new Dictionary<uint, List<uint>>();
        private static readonly Dictionary<uint, List<uint>> askedBy = new Dictionary<uint, List<uint>>();

        public static void Clear()
        {
            lock (friendsLock)
            {
                friends.Clear();
                askedBy.Clear();
            }
        }

        public static List<uint> Of(uint uin)
        {
            lock (friendsLock)
            {
                return new List<uint>(List(friends, uin));
            }
        }

        // 请求加 uin 为好友、还没被同意的人
        public static List<uint> AskedBy(uint uin)
        {
            lock (friendsLock)
            {
                return new List<uint>(List(askedBy, uin));
            }
        }

        public static void Ask(uint from, uint to)
        {
            lock (friendsLock)
            {
                if (!List(askedBy, to).Contains(from) && !List(friends, to).Contains(from))
                    List(askedBy, to).Add(from);
            }
        }

        // uin 同意 from 的请求；没有这个请求时返回 false
        public static bool Agree(uint uin, uint from)
        {
            lock (friendsLock)
            {
                if (!List(askedBy, uin).Remove(from))
                    return false;
                List(askedBy, from).Remove(uin);
                List(friends, uin).Add(from);
                List(friends, from).Add(uin);
                return true;
            }
        }

        private static List<uint> List(Dictionary<uint, List<uint>> table, uint uin)
        {
            List<uint> list;
            if (!table.TryGetValue(uin, out list))
            {
                list = new List<uint>();
                table[uin] = list;
            }
            return list;
        }
    }
}
