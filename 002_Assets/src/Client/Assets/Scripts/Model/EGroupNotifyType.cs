namespace TelroNor
{
    /// <summary>
    /// 群通知类型 (TGroupNotify.eGroupNotifyType)
    /// </summary>
    public enum EGroupNotifyType
    {
        E_GROUP_INVITE = 0, // 邀请我入群
        E_GROUP_APPLY = 1   // 别人申请入我的群
    }
}
