// Game server stand-in: gifts between friends. There is one gift, a packet of coins; a player sends at most
// MaxSendPerDay a day and one a day to the same friend. A sent gift waits in the receiver's list until collected.
using System;
using System.Collections.Generic;

namespace GameServer
{
    public class Gift
    {
        public uint From;
        public string Id;      // sPackageGlobalID
    }

    public static class Gifts
    {
        public const long GiftID = 1;
        public const uint ItemCoins = 1;    // 礼物里的物品：金币
        public const long Coins = 1000;
        public const int MaxSendPerDay = 10;
        public const int SEND_LIMIT = -1;   // FriendGiftModel.retCodeToString: 今天的赠送已达上限
        public const int SENT_TODAY = -2;   // 今天已给这个玩家送过

        private static readonly object giftsLock = new object();
        private static readonly Dictionary<uint, List<Gift>> received = new Dictionary<uint, List<Gift>>();
        private static readonly List<Tuple<uint, uint, DateTime>> sent = new List<Tuple<uint, uint, DateTime>>();
        private static int nextId = 1;

        public static void Clear()
        {
            lock (giftsLock)
            {
                received.Clear();
                sent.Clear();
            }
        }

        // 送礼：0 成功，SEND_LIMIT 或 SENT_TODAY
        public static int Send(uint from, uint to)
        {
            lock (giftsLock)
            {
                if (SentToday(from) >= MaxSendPerDay)
                    return SEND_LIMIT;
                if (SentToday(from, to))
                    return SENT_TODAY;
                sent.Add(Tuple.Create(from, to, DateTime.Today));
                Received(to).Add(new Gift { From = from, Id = "gift" + nextId++ });
                return 0;
            }
        }

        public static int SentToday(uint from)
        {
            lock (giftsLock)
            {
                return sent.FindAll(s => s.Item1 == from && s.Item3 == DateTime.Today).Count;
            }
        }

        public static bool SentToday(uint from, uint to)
        {
            lock (giftsLock)
            {
                return sent.Exists(s => s.Item1 == from && s.Item2 == to && s.Item3 == DateTime.Today);
            }
        }

        public static List<Gift> Waiting(uint uin)
        {
            lock (giftsLock)
            {
                return new List<Gift>(Received(uin));
            }
        }

        // 收下一份礼物；没有这份时返回 false
        public static bool Take(uint uin, uint from, string id)
        {
            lock (giftsLock)
            {
                return Received(uin).RemoveAll(g => g.From == from && g.Id == id) > 0;
            }
        }

        private static List<Gift> Received(uint uin)
        {
            List<Gift> list;
            if (!received.TryGetValue(uin, out list))
            {
                list = new List<Gift>();
                received[uin] = list;
            }
            return list;
        }
    }
}
