/*
 * Checks TexasHoldUtil's hand searchers on seven cards. Like Evaluate, it tries them from
 * strongest to weakest and takes the first that matches. Cards turns readable cards into the
 * client's integer codes, and these are sorted before the search. When no searcher matches, the
 * hand is Zitch and its best five are the five highest codes. The best five are compared after
 * sorting both sides, so the order a searcher returns them in doesn't matter.
 */
using System.Collections.Generic;
using System.Linq;
using TelroNor;
using Xunit;

namespace Tests.Table
{
    // J17: the hand type and its best five cards from two hole cards and the board, by TexasHoldUtil's searchers tried
    // in the order TableModel.GetPokerCardsType tries them over the sorted cards (the table's hand type, the showdown).
    public class RulesTests
    {
        // "Ah" -> the client's card code: point (2 = 0 ... A = 12) * 4 + suit (spade, heart, club, diamond)
        static List<int> Cards(string text)
        {
            // Worked examples: "Ah" is 12 * 4 + 1 = 49, "2s" is 0, and "Td" is 8 * 4 + 3 = 35.
            return text.Split(' ').Select(c => "23456789TJQKA".IndexOf(c[0]) * 4 + "shcd".IndexOf(c[1])).ToList();
        }

        /// <summary>
        /// The searchers' shared shape, so their method groups fit in one array.
        /// </summary>
        delegate bool Searcher(List<int> cards, out List<int> best);

        static MY_CARD_TYPE Evaluate(string hole, string board, out List<int> best)
        {
            List<int> cards = Cards(hole + " " + board);
            // Rank is the high part of the code, so sorting ascending puts cards of equal rank
            // next to each other and orders them by rank.
            cards.Sort();
            var searchers = new (Searcher, MY_CARD_TYPE)[]
            {
                (TexasHoldUtil.RoyalStraightFlushSearcher, MY_CARD_TYPE.RoyalStraightFlush),
                (TexasHoldUtil.StraightFlushSearcher, MY_CARD_TYPE.StraightFlush),
                (TexasHoldUtil.FourOfAKindSearcher, MY_CARD_TYPE.FourOfAKind),
                (TexasHoldUtil.FullHouseSearcher, MY_CARD_TYPE.FullOfHouse),
                (TexasHoldUtil.FlushSearcher, MY_CARD_TYPE.Flush),
                (TexasHoldUtil.StraightSearcher, MY_CARD_TYPE.Straight),
                (TexasHoldUtil.ThreeOfAKindSearch, MY_CARD_TYPE.ThreeOfAKind),
                (TexasHoldUtil.TwoPairSearcher, MY_CARD_TYPE.TwoPair),
                (TexasHoldUtil.OnePairSearcher, MY_CARD_TYPE.OnePair),
            };
            // Order matters because a straight flush also passes the flush and straight searchers,
            // so the first match must be the strongest type.
            foreach (var (search, type) in searchers)
            {
                if (search(cards, out best))
                    return type;
            }
            // The sorted codes rise with rank, so the last five are the highest cards; in the
            // Zitch case that gives Ac Jd 9s 7c 5h.
            best = Enumerable.Reverse(cards).Take(5).ToList();
            return MY_CARD_TYPE.Zitch;
        }

        [Theory]
        [InlineData("Ah Kh", "Qh Jh Th 9h 2c", MY_CARD_TYPE.RoyalStraightFlush, "Ah Kh Qh Jh Th")]
        [InlineData("9s 8s", "7s 6s 5s 4s Kd", MY_CARD_TYPE.StraightFlush, "9s 8s 7s 6s 5s")]
        [InlineData("7c 7d", "7h 7s Ks 2d 3c", MY_CARD_TYPE.FourOfAKind, "7c 7d 7h 7s Ks")]
        [InlineData("Kc Kd", "Ks 9h 9d 2c 2s", MY_CARD_TYPE.FullOfHouse, "Kc Kd Ks 9h 9d")]
        [InlineData("Ah 2h", "9h 7h 5h 3h Kc", MY_CARD_TYPE.Flush, "Ah 9h 7h 5h 3h")]
        [InlineData("9c 8d", "Tc Js Qh Kd 2s", MY_CARD_TYPE.Straight, "9c Tc Js Qh Kd")]
        [InlineData("5c 5d", "5h Ac Kd 8s 2c", MY_CARD_TYPE.ThreeOfAKind, "5c 5d 5h Ac Kd")]
        [InlineData("Ac Ad", "Kc Kd 2c 2d 7s", MY_CARD_TYPE.TwoPair, "Ac Ad Kc Kd 7s")]
        [InlineData("9c 9d", "Ac Kd 7s 4c 2h", MY_CARD_TYPE.OnePair, "9c 9d Ac Kd 7s")]
        [InlineData("Ac Jd", "9s 7c 5h 3d 2s", MY_CARD_TYPE.Zitch, "Ac Jd 9s 7c 5h")]
        public void PicksTheBestFiveOfSeven(string hole, string board, MY_CARD_TYPE type, string five)
        {
            List<int> best;
            Assert.Equal(type, Evaluate(hole, board, out best));
            // Both sides are sorted, so only the set of five cards is compared.
            Assert.Equal(Cards(five).OrderBy(c => c), best.OrderBy(c => c));
        }

        // A-2-3-4-5 counts only when nothing higher is there: with a 6 the straight is 2-6.
        [Theory]
        [InlineData("Ah 2c", "3d 4s 5h 6c Kd", MY_CARD_TYPE.Straight, "2c 3d 4s 5h 6c")]
        [InlineData("Ah 2c", "3d 4s 5h 9c Kd", MY_CARD_TYPE.Straight, "Ah 2c 3d 4s 5h")]
        [InlineData("As 2s", "3s 4s 5s 6s Kd", MY_CARD_TYPE.StraightFlush, "2s 3s 4s 5s 6s")]
        [InlineData("As 2s", "3s 4s 5s Kd Qc", MY_CARD_TYPE.StraightFlush, "As 2s 3s 4s 5s")]
        public void TheWheelRanksBelowTwoToSix(string hole, string board, MY_CARD_TYPE type, string five)
        {
            List<int> best;
            // With a 6 present the searchers must return 2 to 6 and not the wheel. Without a 6,
            // the ace counts low and A to 5 is the hand.
            Assert.Equal(type, Evaluate(hole, board, out best));
            Assert.Equal(Cards(five).OrderBy(c => c), best.OrderBy(c => c));
        }
    }
}
