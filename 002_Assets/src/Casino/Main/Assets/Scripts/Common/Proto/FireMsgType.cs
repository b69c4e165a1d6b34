namespace MiniGameClientProto
{
    // 回包来源：TPackage 里的普通消息，或经 61 号消息转发的 HTTP 包
    public enum FireMsgType
    {
        T_PKG,
        TCP_PKG = T_PKG,
        HTTP_PKG
    }
}
