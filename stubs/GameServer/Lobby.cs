// Game server stand-in: the hub's settings from lobby.txt beside the program — the zones a board can be opened in,
// the board lengths, the fund rate, a new player's balances and the notices (see lobby.txt for the lines).
using System;
using System.Collections.Generic;
using System.IO;
using MiniGame;
using MiniGameClientProto;

namespace GameServer
{
    public static class Lobby
    {
        public static readonly List<TZoneInfo> Zones = new List<TZoneInfo>();
        public static readonly List<int> GameTimes = new List<int>();
        public static readonly List<TGameMsgInfo> Notices = new List<TGameMsgInfo>();
        public static int FundRate;
        public static long StartBalance;
        public static long StartDiamonds;
        public static int TimeStamp;

        public static void Load(string path)
        {
            Zones.Clear();
            GameTimes.Clear();
            Notices.Clear();
            TimeStamp = (int)(File.GetLastWriteTimeUtc(path) - DateTime.UnixEpoch).TotalSeconds;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.Length == 0 || text.StartsWith("#"))
                    continue;
                string[] w = text.Split(new char[] { ' ', '\t' }, 2);
                string rest = w.Length > 1 ? w[1].Trim() : "";
                string[] a = rest.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                switch (w[0])
                {
                    case "zone":
                        Zones.Add(Zone(int.Parse(a[0]), int.Parse(a[1]), int.Parse(a[2]), int.Parse(a[3]), a[4], a[5]));
                        break;
                    case "gametimes":
                        foreach (string t in a)
                            GameTimes.Add(int.Parse(t));
                        break;
                    case "fundrate":
                        FundRate = int.Parse(a[0]);
                        break;
                    case "balance":
                        StartBalance = long.Parse(a[0]);
                        break;
                    case "diamonds":
                        StartDiamonds = long.Parse(a[0]);
                        break;
                    case "notice":
                        string[] parts = rest.Split(new char[] { ' ', '\t' }, 3);
                        string[] titled = parts[2].Split('|');
                        TGameMsgInfo notice = new TGameMsgInfo();
                        notice.iMsgShowType = int.Parse(parts[0]);
                        notice.iMsgType = int.Parse(parts[1]);
                        notice.sMsgTitle = titled[0];
                        notice.sMsgContent = titled.Length > 1 ? titled[1] : "";
                        notice.iTimeStamp = TimeStamp;
                        Notices.Add(notice);
                        break;
                    default:
                        Program.Log("lobby.txt: unknown line " + text);
                        break;
                }
            }
        }

        // 场次的参数放在 vecOpt 文本里（ZoneData.FromByteList 读）
        private static TZoneInfo Zone(int id, int smallBlind, int openCost, int buyinCost, string type, string name)
        {
            TZoneInfo zone = new TZoneInfo();
            zone.strZoneName = name;
            zone.iZoneID = (short)id;
            zone.iZoneType = 0;
            zone.vecOpt = new List<byte>(System.Text.Encoding.ASCII.GetBytes(
                "zonetype=" + type + ";smallblind=" + smallBlind + ";seatnum=" + Board.SeatCount + ";maxcarry=" + 200 * smallBlind));
            zone.vecZoneAppmeta = new List<byte>();
            zone.iGameOpenCost = openCost;
            zone.iBuyinChipsCost = buyinCost;
            return zone;
        }

        public static TZoneInfo FindZone(int id)
        {
            return Zones.Find(z => z.iZoneID == id);
        }

        // 区的小盲（vecOpt 里的 smallblind）
        public static int SmallBlind(TZoneInfo zone)
        {
            foreach (string pair in System.Text.Encoding.ASCII.GetString(zone.vecOpt.ToArray()).Split(';'))
            {
                if (pair.StartsWith("smallblind="))
                    return int.Parse(pair.Substring("smallblind=".Length));
            }
            return 0;
        }
    }
}
