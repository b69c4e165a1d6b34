/*
 * Holds one player's action type and amount for a single betting round.
 */
namespace TelroNor
{
    public class ActionData
    {
        public int actionType;
        public long money;
    }
}
