/*
 * Wraps a player's round result with its 1-based rank and whether the player is still seated;
 * bInGame defaults to true.
 */
using MiniGameClientProto;

namespace TelroNor
{
    public class TRoundInfoData
    {
        public int index;
        public TPlayerRoundInfo tTPlayerRoundInfo;
        public bool bInGame = true;
    }
}
