/*
 * Static helpers that look for Texas Hold'em hand patterns in a list of integer card codes; each
 * returns true and passes the chosen cards out through indexList. Every searcher decodes a card
 * with PokerCard.NumToTypeColor and uses (int)type / 4 as a rank from 0 to 12, with 12 acting as
 * the ace in the low-straight checks. The full house, straight, three of a kind, two pair and one
 * pair searchers compare neighbouring entries and scan from the end. They therefore only see equal
 * ranks that sit next to each other, and they pick the highest group when the cards are sorted by
 * rank ascending. RoyalStraightFlushSearcher builds on StraightFlushSearcher and relies on the
 * order of its output.
 */
using System.Collections.Generic;
using MiniGameHttpProto;
using MiniGameProtoTexas;

namespace TelroNor {
    // 德州扑克常用工具类
    public class TexasHoldUtil {
        /// <summary>
        /// Splits the ranks by suit, sorts each suit's ranks from high to low and slides a
        /// five-wide window down from the top. The window ending at beginIndex is a straight when
        /// the four entries above it are exactly 1, 2, 3 and 4 higher. Found cards are rebuilt as
        /// rank * 4 + suit value and listed lowest first, so the last entry is the top card.
        /// Example: hearts ranks [11,10,9,8,7,2]; at beginIndex 4 the value is 7, and 8-1, 9-2,
        /// 10-3 and 11-4 all equal 7, giving ranks 7, 8, 9, 10, 11.
        /// </summary>
        public static bool StraightFlushSearcher(List<int> cards, out List<int> indexList) {
            // 小于5张牌的场景，不可能出现顺子的情况
            if (cards.Count < 5) {
                indexList = new List<int>();
                return false;
            }

            // ================以下代码请不要随意改动
            indexList = new List<int>();
            // One rank list per suit. The loop below indexes this dictionary with whatever suit
            // NumToTypeColor returns, so a value outside these four keys would throw.
            Dictionary<MiniGameProtoTexas.PokerColor, List<int>> colorValueDict = new Dictionary<MiniGameProtoTexas.PokerColor, List<int>>();
            colorValueDict.Add(MiniGameProtoTexas.PokerColor.SPADE, new List<int>());
            colorValueDict.Add(MiniGameProtoTexas.PokerColor.HEART, new List<int>());
            colorValueDict.Add(MiniGameProtoTexas.PokerColor.CLUB, new List<int>());
            colorValueDict.Add(MiniGameProtoTexas.PokerColor.DIAMOND, new List<int>());

            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                colorValueDict[color].Add((int)type / 4);
            }

            // Walks suit values 0 to 3 by casting the loop counter, and each of them must be one
            // of the four keys added above. Suits are checked in that order, and the first suit
            // holding a straight wins.
            for (MiniGameProtoTexas.PokerColor color = MiniGameProtoTexas.PokerColor.SPADE; (int)color < 4; color++) {
                colorValueDict[color].Sort((int a, int b) => {
                    return -1 * a.CompareTo(b);
                });

                if (colorValueDict[color].Count >= 5) {
                    for (int beginIndex = 4; beginIndex < colorValueDict[color].Count; ++beginIndex) {
                        if (colorValueDict[color][beginIndex - 1] - 1 == colorValueDict[color][beginIndex]
                            && colorValueDict[color][beginIndex - 2] - 2 == colorValueDict[color][beginIndex]
                            && colorValueDict[color][beginIndex - 3] - 3 == colorValueDict[color][beginIndex]
                            && colorValueDict[color][beginIndex - 4] - 4 == colorValueDict[color][beginIndex]) {
                            indexList.Add(colorValueDict[color][beginIndex] * 4 + (int)color);
                            indexList.Add(colorValueDict[color][beginIndex - 1] * 4 + (int)color);
                            indexList.Add(colorValueDict[color][beginIndex - 2] * 4 + (int)color);
                            indexList.Add(colorValueDict[color][beginIndex - 3] * 4 + (int)color);
                            indexList.Add(colorValueDict[color][beginIndex - 4] * 4 + (int)color);
                            return true;
                        }
                    }
                    // 最大一张为A.剩余小于5张时会遍历不到,单独判断1,2,3,4
                    if (colorValueDict[color][0] == 12
                        && colorValueDict[color][colorValueDict[color].Count - 1] == 0
                        && colorValueDict[color][colorValueDict[color].Count - 2] == 1
                        && colorValueDict[color][colorValueDict[color].Count - 3] == 2
                        && colorValueDict[color][colorValueDict[color].Count - 4] == 3) {
                        // The low straight is stored as the ace followed by ranks 0, 1, 2 and 3,
                        // so its last entry is the rank 3 card rather than the ace;
                        // RoyalStraightFlushSearcher checks that last entry.
                        indexList.Add(colorValueDict[color][0] * 4 + (int)color);
                        indexList.Add(colorValueDict[color][colorValueDict[color].Count - 1] * 4 + (int)color);
                        indexList.Add(colorValueDict[color][colorValueDict[color].Count - 2] * 4 + (int)color);
                        indexList.Add(colorValueDict[color][colorValueDict[color].Count - 3] * 4 + (int)color);
                        indexList.Add(colorValueDict[color][colorValueDict[color].Count - 4] * 4 + (int)color);
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Accepts only a straight flush whose last listed card, the top card in
        /// StraightFlushSearcher's order, decodes to POKER_A. Only the one straight returned by
        /// that search is checked. When it is not ace-high, the method returns false, but indexList
        /// still holds those five cards.
        /// </summary>
        public static bool RoyalStraightFlushSearcher(List<int> cards, out List<int> indexList) {
            if (cards.Count < 5) {
                indexList = new List<int>();
                return false;
            }
            if (StraightFlushSearcher(cards, out indexList)) {
                short sCard = (short)indexList[indexList.Count - 1];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                if (type == MiniGameProtoTexas.PokerType.POKER_A) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Buckets the raw card codes by rank and takes the first rank, counting up from 0, that
        /// holds four or more cards. It then appends one kicker: the largest card code not already
        /// in the list. With exactly four input cards no kicker remains, so the result has four
        /// entries. This search does not depend on the input order.
        /// </summary>
        public static bool FourOfAKindSearcher(List<int> cards, out List<int> indexList) {
            if (cards.Count < 4) {
                indexList = new List<int>();
                return false;
            }
            indexList = new List<int>();
            List<List<int>> cardValueList = new List<List<int>>();
            for (int i = 0; i < 13; i++) {
                cardValueList.Add(new List<int>());
            }
            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                // Stores the original code rather than the rank, so the result holds real cards.
                cardValueList[(int)type / 4].Add(sCard);
            }

            for (int typeIndex = 0; typeIndex < 13; typeIndex++) {
                if (cardValueList[typeIndex].Count >= 4) {
                    for (int count = 0; count < cardValueList[typeIndex].Count; count++) {
                        indexList.Add(cardValueList[typeIndex][count]);
                    }

                    List<int> sortCards = new List<int>();
                    sortCards.AddRange(cards);
                    // Sorts a copy in descending order of raw code value, leaving the caller's
                    // list in its original order.
                    sortCards.Sort((int a, int b) => {
                        return -1 * a.CompareTo(b);
                    });
                    for (int i = 0; i < sortCards.Count; ++i) {
                        if (!indexList.Contains(sortCards[i])) {
                            indexList.Add(sortCards[i]);
                            break;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans from the end for three neighbouring equal ranks, then scans from the end again for
        /// two neighbouring equal ranks of a different rank, and returns the three followed by the
        /// two. Example: ranks [2,2,5,9,9,9,12] give trips at positions 3 to 5; the pair scan
        /// passes the 12, the 9s and the 5, and stops at positions 1 and 0. When a set of trips has
        /// no partner pair, the outer scan moves on to lower trips.
        /// </summary>
        public static bool FullHouseSearcher(List<int> cards, out List<int> indexList) {
            if (cards.Count < 5) {
                indexList = new List<int>();
                return false;
            }

            // ================以下代码请不要随意改动
            indexList = new List<int>();
            List<int> cardValueList = new List<int>();
            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                cardValueList.Add((int)type / 4);
            }
            for (int beginIndex = cards.Count - 1; beginIndex > 1; beginIndex--) {
                if (cardValueList[beginIndex] == cardValueList[beginIndex - 1]
                    && cardValueList[beginIndex] == cardValueList[beginIndex - 2]) {
                    for (int endIndex = cards.Count - 1; endIndex > 0; endIndex--) {
                        if (cardValueList[endIndex] != cardValueList[beginIndex]
                            && cardValueList[endIndex] == cardValueList[endIndex - 1]) {
                            indexList.Add(cards[beginIndex - 2]);
                            indexList.Add(cards[beginIndex - 1]);
                            indexList.Add(cards[beginIndex]);
                            indexList.Add(cards[endIndex]);
                            indexList.Add(cards[endIndex - 1]);
                            return true;
                        }
                    }
                }
            }
            return false;

        }
        /// <summary>
        /// Records each suit's input positions in input order. The first suit value from 0 to 3
        /// with at least five cards wins, and its last five positions are returned in input order;
        /// with ascending input these are that suit's five highest cards. Example: hearts at
        /// positions 0, 1, 2, 4, 5 and 6 give a count of 6, so row entries 1 to 5 are used, meaning
        /// positions 1, 2, 4, 5 and 6.
        /// </summary>
        public static bool FlushSearcher(List<int> cards, out List<int> indexList) {
            if (cards.Count < 5) {
                indexList = new List<int>();
                return false;
            }

            // ================以下代码请不要随意改动
            indexList = new List<int>();
            List<int> cardValueList = new List<int>();
            int[,] cardsIndex = new int[4, 16];//卡牌在数组中的下标，[1,2]:第二花色的牌中的第3张牌，在数组中的下标
            // Per-suit count of cards seen, which is also the next free slot in that suit's row of
            // cardsIndex; each row has room for 16.
            int[] byIndexIndex = new int[4];
            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                cardValueList.Add((int)type / 4);

                int nTempColor = (int)color;
                cardsIndex[nTempColor, byIndexIndex[nTempColor]] = cardIndex;
                byIndexIndex[nTempColor]++;
            }

            for (int beginIndex = 0; beginIndex < 4; beginIndex++) {
                if (byIndexIndex[beginIndex] < 5) {
                    continue;
                }
                indexList.Add(cards[cardsIndex[beginIndex, byIndexIndex[beginIndex] - 5]]);
                indexList.Add(cards[cardsIndex[beginIndex, byIndexIndex[beginIndex] - 4]]);
                indexList.Add(cards[cardsIndex[beginIndex, byIndexIndex[beginIndex] - 3]]);
                indexList.Add(cards[cardsIndex[beginIndex, byIndexIndex[beginIndex] - 2]]);
                indexList.Add(cards[cardsIndex[beginIndex, byIndexIndex[beginIndex] - 1]]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Drops neighbouring repeats of a rank, then looks from the top for five consecutive ranks
        /// and returns them lowest first. When none are found, ranks 0 to 3 together with a top
        /// rank of 12 count as the low straight, with the rank 12 card listed last.
        /// </summary>
        public static bool StraightSearcher(List<int> cards, out List<int> indexList) {
            if (cards.Count < 5) {
                indexList = new List<int>();
                return false;
            }

            // ================以下代码请不要随意改动
            indexList = new List<int>();
            List<int> cardValueList = new List<int>();
            List<int> cardColorList = new List<int>();
            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                cardValueList.Add((int)type / 4);
                cardColorList.Add((int)color);
            }
            List<int> cardList = new List<int>();//将重复的牌去掉后组成一个新的数组
            List<int> cardValue = new List<int>();//去重过后对应的新数组
            // Keeps a card only when the next card has a different rank, so the last card of each
            // run of equal ranks survives. The last input card has no next card, so it is appended
            // after the loop. Example: ranks [3,4,4,5,6,7,7] keep positions 0, 2, 3, 4 and then 6,
            // giving ranks [3,4,5,6,7], which the scan below accepts at beginIndex 4.
            for (int beginIndex = 0; beginIndex < cards.Count - 1; ++beginIndex) {
                if (cardValueList[beginIndex] != cardValueList[beginIndex + 1]) {
                    cardList.Add(cards[beginIndex]);
                    cardValue.Add(cardValueList[beginIndex]);
                }
            }
            cardList.Add(cards[cards.Count - 1]);
            cardValue.Add(cardValueList[cardValueList.Count - 1]);
            //计算
            if (cardValue.Count >= 5) {
                // Starts at the highest deduplicated rank so the best straight is found first;
                // each window runs from beginIndex-4 to beginIndex.
                for (int beginIndex = cardList.Count - 1; beginIndex >= 4; beginIndex--) {
                    if (cardValue[beginIndex] == cardValue[beginIndex - 1] + 1
                        && cardValue[beginIndex] == cardValue[beginIndex - 2] + 2
                        && cardValue[beginIndex] == cardValue[beginIndex - 3] + 3
                        && cardValue[beginIndex] == cardValue[beginIndex - 4] + 4) {
                        indexList.Add(cardList[beginIndex - 4]);
                        indexList.Add(cardList[beginIndex - 3]);
                        indexList.Add(cardList[beginIndex - 2]);
                        indexList.Add(cardList[beginIndex - 1]);
                        indexList.Add(cardList[beginIndex]);
                        return true;
                    }
                }

                //最大为A-5的顺子的特殊情况处理
                if (cardValue[cardValue.Count - 1] == 12
                    && cardValue[0] == 0
                    && cardValue[1] == 1
                    && cardValue[2] == 2
                    && cardValue[3] == 3) {
                    indexList.Add(cardList[0]);
                    indexList.Add(cardList[1]);
                    indexList.Add(cardList[2]);
                    indexList.Add(cardList[3]);
                    indexList.Add(cardList[cardValue.Count - 1]);
                    return true;
                }
            }
            indexList.Clear();
            return false;
        }

        /// <summary>
        /// Finds the highest three neighbouring equal ranks, then adds kickers walking from the end
        /// and skipping that rank, stopping at five cards. With fewer than two other cards it still
        /// returns true, with three or four entries.
        /// </summary>
        public static bool ThreeOfAKindSearch(List<int> cards, out List<int> indexList) {
            if (cards.Count < 3) {
                indexList = new List<int>();
                return false;
            }
            // ================以下代码请不要随意改动
            indexList = new List<int>();
            List<int> cardValueList = new List<int>();
            List<int> cardColorList = new List<int>();
            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                cardValueList.Add((int)type / 4);
                cardColorList.Add((int)color);
            }

            for (int beginIndex = cards.Count - 1; beginIndex > 1; beginIndex--) {
                if (cardValueList[beginIndex] == cardValueList[beginIndex - 1]
                    && cardValueList[beginIndex] == cardValueList[beginIndex - 2]) {
                    indexList.Add(cards[beginIndex - 2]);
                    indexList.Add(cards[beginIndex - 1]);
                    indexList.Add(cards[beginIndex]);
                    for (int i = cards.Count - 1; i >= 0; i--) {
                        if (cardValueList[i] != cardValueList[beginIndex]) {
                            indexList.Add(cards[i]);
                            if (indexList.Count == 5) {
                                break;
                            }
                        }
                    }
                    return true;
                }
            }
            // 循环查找结束
            return false;
        }
        /// <summary>
        /// Finds the top neighbouring pair, then looks at least two positions below it for a second
        /// neighbouring pair. Finally it takes the highest card from the end whose rank matches
        /// neither pair. The result is ordered kicker, lower pair, upper pair. When a second pair
        /// has no such kicker, the next lower second pair is tried.
        /// </summary>
        public static bool TwoPairSearcher(List<int> cards, out List<int> indexList) {
            if (cards.Count < 5) {
                indexList = new List<int>();
                return false;
            }
            // ================以下代码请不要随意改动
            indexList = new List<int>();
            List<int> cardValueList = new List<int>();
            List<int> cardColorList = new List<int>();
            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                cardValueList.Add((int)type / 4);
                cardColorList.Add((int)color);
            }

            for (int beginIndex = cards.Count - 1; beginIndex > 0; beginIndex--) {
                if (cardValueList[beginIndex] == cardValueList[beginIndex - 1]) {
                    // Starting two positions below keeps the second pair from reusing the first
                    // pair's cards.
                    for (int preIndex = beginIndex - 2; preIndex > 0; preIndex--) {
                        if (cardValueList[preIndex] == cardValueList[preIndex - 1]) {
                            for (int i = cards.Count - 1; i >= 0; i--) {
                                if (cardValueList[i] != cardValueList[preIndex]
                                    && cardValueList[i] != cardValueList[beginIndex]) {
                                    indexList.Add(cards[i]);
                                    indexList.Add(cards[preIndex - 1]);
                                    indexList.Add(cards[preIndex]);
                                    indexList.Add(cards[beginIndex - 1]);
                                    indexList.Add(cards[beginIndex]);
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Has no length guard, so an empty or one-card list skips the loop and returns false. The
        /// highest neighbouring pair is taken, and a two-card input returns just that pair.
        /// Otherwise kickers of a different rank are added from the end, and true is returned once
        /// five cards are collected.
        /// </summary>
        public static bool OnePairSearcher(List<int> cards, out List<int> indexList) {
            indexList = new List<int>();
            // ================以下代码请不要随意改动
            List<int> cardValueList = new List<int>();
            List<int> cardColorList = new List<int>();
            for (int cardIndex = 0; cardIndex < cards.Count; cardIndex++) {
                short sCard = (short)cards[cardIndex];
                MiniGameProtoTexas.PokerType type;
                MiniGameProtoTexas.PokerColor color;
                PokerCard.NumToTypeColor(sCard, out type, out color);
                cardValueList.Add((int)type / 4);
                cardColorList.Add((int)color);
            }

            for (int beginIndex = cards.Count - 1; beginIndex > 0; beginIndex--) {
                if (cardValueList[beginIndex] == cardValueList[beginIndex - 1]) {
                    indexList.Add(cards[beginIndex - 1]);
                    indexList.Add(cards[beginIndex]);
                    if (cards.Count == 2) {
                        return true;
                    }

                    for (int i = cards.Count - 1; i >= 0; i--) {
                        if (cardValueList[i] != cardValueList[beginIndex]) {
                            indexList.Add(cards[i]);

                            if (indexList.Count == 5) {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
