// Game server stand-in: what the hub shows of a player — name and coin/diamond balances — made at the first ask with
// the starting balances of lobby.txt. Opening a board costs coins; other parts (table buy-in, shop) use the same.
using System.Collections.Generic;

namespace GameServer
{
    public class Profile
    {
        public uint Uin;
        public string Name;
        public long Balance;
        public long Diamonds;
    }

    public static class Profiles
    {
        private static readonly object profilesLock = new object();
        private static readonly Dictionary<uint, Profile> profiles = new Dictionary<uint, Profile>();

        public static void Clear()
        {
            lock (profilesLock)
            {
                profiles.Clear();
            }
        }

        public static Profile Get(uint uin)
        {
            lock (profilesLock)
            {
                Profile profile;
                if (!profiles.TryGetValue(uin, out profile))
                {
                    profile = new Profile { Uin = uin, Name = "玩家" + uin, Balance = Lobby.StartBalance, Diamonds = Lobby.StartDiamonds };
                    profiles[uin] = profile;
                }
                return profile;
            }
        }

        // 扣钱；不够时不扣，返回 false
        public static bool Pay(uint uin, long coins)
        {
            lock (profilesLock)
            {
                Profile profile = Get(uin);
                if (profile.Balance < coins)
                    return false;
                profile.Balance -= coins;
                return true;
            }
        }
    }
}
