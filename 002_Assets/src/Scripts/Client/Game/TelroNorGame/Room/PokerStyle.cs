/*
 * Two card styles valued 1 and 2, so 0 names no style.
 */
namespace TelroNor
{
    public enum PokerStyle
    {
        Style_B = 1,
        Style_A = 2
    }
}
