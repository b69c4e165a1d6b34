/*
 * Directions from which something can enter, with NONE as value 0.
 */
namespace TelroNor
{
    public enum EnterType
    {
        NONE,
        RIGHT,
        LEFT,
        TOP,
        BOTTOM,
        TOP2TOP
    }
}
