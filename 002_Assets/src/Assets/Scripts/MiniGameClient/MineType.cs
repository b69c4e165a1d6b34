namespace MiniGameClientProto
{
    // 牌桌内的坐下请求（TMsgRequestSitDown.nMode），取 SITDOWN_MODE 的值
    public enum MineType
    {
        MT_SYNC_GAME_STATE = SITDOWN_MODE.SITMODE_FIXED,    // 回到所在的桌子，同步牌局状态
    }
}
