/*
 * Four swipe directions, numbered 0 to 3 in declaration order.
 */
namespace TelroNor
{
    public enum SwipeDirection
    {
        left,
        right,
        down,
        up
    }
}
