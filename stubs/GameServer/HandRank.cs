// Game server stand-in: the showdown's hand ranking. The hand type and its best five cards come from the game's own
// TexasHoldUtil searchers, tried in the order TableModel.GetPokerCardsType tries them (high card: the five highest);
// two hands of one type are ordered by the points of those five cards, the most repeated first, and the ace of an
// A-2-3-4-5 straight counts low. Cards are the client's codes: point * 4 + suit, point 0 = "2" ... 12 = "A".
using System.Collections.Generic;
using System.Linq;
using TelroNor;

namespace GameServer
{
    public class HandRank
    {
        public MY_CARD_TYPE Type;
        public List<int> Best;                  // 组成牌型的五张牌
        private List<int> points;               // 比较用的点数: 张数多的在前, 再按点数由大到小

        public static HandRank Of(IEnumerable<int> cards)
        {
            List<int> sorted = new List<int>(cards);
            sorted.Sort();
            HandRank rank = new HandRank();
            List<int> best;
            if (TexasHoldUtil.RoyalStraightFlushSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.RoyalStraightFlush;
            else if (TexasHoldUtil.StraightFlushSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.StraightFlush;
            else if (TexasHoldUtil.FourOfAKindSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.FourOfAKind;
            else if (TexasHoldUtil.FullHouseSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.FullOfHouse;
            else if (TexasHoldUtil.FlushSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.Flush;
            else if (TexasHoldUtil.StraightSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.Straight;
            else if (TexasHoldUtil.ThreeOfAKindSearch(sorted, out best))
                rank.Type = MY_CARD_TYPE.ThreeOfAKind;
            else if (TexasHoldUtil.TwoPairSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.TwoPair;
            else if (TexasHoldUtil.OnePairSearcher(sorted, out best))
                rank.Type = MY_CARD_TYPE.OnePair;
            else
            {
                rank.Type = MY_CARD_TYPE.Zitch;
                best = Enumerable.Reverse(sorted).Take(5).ToList();
            }
            rank.Best = best;

            List<int> values = best.Select(card => card / 4).ToList();
            bool straight = rank.Type == MY_CARD_TYPE.Straight || rank.Type == MY_CARD_TYPE.StraightFlush;
            if (straight && values.Contains(12) && values.Contains(0))
                values = values.Select(v => v == 12 ? -1 : v).ToList();     // A-2-3-4-5: A 作 1
            rank.points = values.GroupBy(v => v).OrderByDescending(g => g.Count()).ThenByDescending(g => g.Key)
                .SelectMany(g => g).ToList();
            return rank;
        }

        public int CompareTo(HandRank other)
        {
            if (Type != other.Type)
                return Type.CompareTo(other.Type);
            for (int i = 0; i < points.Count && i < other.points.Count; i++)
            {
                if (points[i] != other.points[i])
                    return points[i].CompareTo(other.points[i]);
            }
            return 0;
        }
    }
}
