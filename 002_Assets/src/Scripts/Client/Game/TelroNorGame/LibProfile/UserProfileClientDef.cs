/*
 * Two VIP flag sets whose SVIP values differ: 2 in one, 0x10 in the other.
 */
namespace UserProfileClient
{
    public enum E_QQ_PRIVI_VIP_FLAG
    {
        E_QQ_PRIVI_VIP_FLAG_VIP = 1,
        E_QQ_PRIVI_VIP_FLAG_SVIP = 2
    }

    public enum E_QQ_VIP_FLAG_PLATFORM
    {
        E_QQ_VIP_FLAG_VIP = 1,
        E_QQ_VIP_FLAG_SVIP = 0x10
    }
}
