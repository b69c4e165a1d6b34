// Game server stand-in: one finished hand as the table dealt it (TableGame.Hands, oldest first), kept for the review,
// the records and the statistics: the players with their cards and chips before and after, every action in order with
// its street, the board, the pots, the winners. Only data; streets are 1 pre-flop ... 4 river (EActioningRound).
using System;
using System.Collections.Generic;
using MiniGameProtoTexas;

namespace GameServer
{
    public class HandRecord
    {
        public long RoundId;
        public DateTime Time;
        public int Button;
        public int SmallBlindSeat;
        public int BigBlindSeat;
        public long SmallBlind;
        public long BigBlind;
        public long Ante;
        public readonly List<PlayerResult> Players = new List<PlayerResult>();
        public readonly List<ActionRecord> Actions = new List<ActionRecord>();
        public readonly List<int> PublicCards = new List<int>();
        public readonly List<long> Pots = new List<long>();
        public readonly List<uint> Winners = new List<uint>();
        public bool Showdown;                   // 比牌结束（否则其他人都弃了牌）

        public class PlayerResult
        {
            public uint Uin;
            public string Name;
            public int Seat;
            public readonly List<int> Cards = new List<int>();
            public long StartChips;
            public long EndChips;
            public int FoldRound = -1;          // 弃牌的街，-1 没弃
            public int ShowType = -1;           // 亮牌：-1 没亮，0 两张，1 左，2 右
            public string CardType;             // 比牌时的牌型（MY_CARD_TYPE）

            public long Change
            {
                get { return EndChips - StartChips; }
            }
        }

        public class ActionRecord
        {
            public int Street;
            public uint Uin;
            public int Seat;
            public CmdType Cmd;                 // FOLD/CHECK/CALL/BET/ALLIN；盲注、前注记作 BET
            public long Amount;                 // 这次放进底池的筹码
            public bool Blind;
        }
    }
}
