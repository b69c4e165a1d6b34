/*
 * Selects whether a search targets a friend or a group.
 */
namespace TelroNor
{
    public enum FIND_TYPE
    {
        FRIEND,
        GROUP
    }
}
