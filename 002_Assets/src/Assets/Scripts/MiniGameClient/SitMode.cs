namespace MiniGameClientProto
{
    // 坐下模式（TMsgRequestSitDown.nMode），取 SITDOWN_MODE 的值
    public enum SitMode
    {
        SM_RE = SITDOWN_MODE.SITMODE_REPLAY,    // 断线重连后重新坐回原桌
    }
}
