/*
 * Gives names to a player's last action, reusing the CmdType request command numbers so a stored
 * command id compares directly.
 */
using MiniGameProtoTexas;

namespace OpenDataInterface
{
    // 玩家最后动作（PlayerData.lastActionCmdId），与 CmdType.CMD_REQUEST_* 同值；INIT 为本轮未行动
    public enum EPlayerStatus
    {
        INIT = 0,
        FOLD = (int)CmdType.CMD_REQUEST_FOLD,
        BET = (int)CmdType.CMD_REQUEST_BET,
        CHECK = (int)CmdType.CMD_REQUEST_CHECK,
        CALL = (int)CmdType.CMD_REQUEST_CALL,
        ALLIN = (int)CmdType.CMD_REQUEST_ALLIN,
    }
}
