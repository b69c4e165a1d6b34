/*
 * Actions a player can be in, with None as the default 0.
 */
namespace TelroNor
{
    public enum PlayerAction
    {
        None,
        Check,
        Call,
        Bet,
        Thinking,
        Fold,
        ALLIN
    }
}
