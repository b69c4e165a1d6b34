/*
 * Result codes for group operations, with zero meaning success.
 */
namespace BD.TelroNor.Client
{
    // 群操作结果码
    public enum ErrorCode
    {
        eOK = 0
    }
}
