namespace MiniGameHttpProto
{
    // 经 MSGID_TRANSMIT_HTTPSVR 转发的 HTTP 命令号（THttpPackage.nCmd）
    public enum CMDID
    {
        CMDID_GET_TASK_LIST = 0x1, //1
        CMDID_GET_GAME_RICH_INFO = 0x2, //2
        CMDID_GET_GAME_BALLANCE = 0x3, //3
    }
}
