/*
 * Server result codes, with zero named as success.
 */
namespace BaseServerProto
{
    // 服务器通用结果码
    public enum ResultID
    {
        RESULT_SUCCESS = 0
    }
}
