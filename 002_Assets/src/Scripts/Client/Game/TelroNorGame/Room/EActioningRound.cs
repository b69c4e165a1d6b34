/*
 * Betting rounds numbered 0 to 4; BETTING_ROUND_MAX, at 5, equals the number of rounds before it.
 */
namespace TelroNor
{
    public enum EActioningRound
    {
        ANTE_ROUND,
        ROUND1,
        ROUND2,
        ROUND3,
        ROUND4,
        BETTING_ROUND_MAX
    }
}
