namespace MiniGameClientProto
{
    // 重新坐下推送（TMsgReSitDown.nGameState）：0 不在牌局中
    public enum PlayerState
    {
        PS_PLAY = 1,    // 正在牌局中
    }
}
