/*
 * Poker hand ranks ordered as in standard poker, from Zitch at 0 to RoyalStraightFlush at 9.
 */
namespace TelroNor
{
    public enum MY_CARD_TYPE
    {
        Zitch,
        OnePair,
        TwoPair,
        ThreeOfAKind,
        Straight,
        Flush,
        FullOfHouse,
        FourOfAKind,
        StraightFlush,
        RoyalStraightFlush
    }
}
