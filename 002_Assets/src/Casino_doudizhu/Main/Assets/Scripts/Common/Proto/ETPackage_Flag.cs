/*
 * Holds package flag values; the encrypted flag reuses PKFLAG_CRYPT's value.
 */
namespace MiniGameClientProto
{
    // TPackage.iFlag
    public enum ETPackage_Flag
    {
        FLAG_NONE = 0,
        FLAG_ENCRYPTED = (int)PKFLAG.PKFLAG_CRYPT
    }
}
