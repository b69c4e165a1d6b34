/*
 * Names the two kinds of id that a package's nUidType can carry.
 */
namespace MiniGameClientProto
{
    // TPackage.nUidType：号码类型（包里默认 2）
    public enum ECLI_UID_TYPE
    {
        ECLI_UID_TYPE_UIN = 1,
        ECLI_UID_TYPE_OPENID = 2
    }
}
