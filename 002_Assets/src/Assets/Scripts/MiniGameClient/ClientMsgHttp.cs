/*
 * Declares integer enums for the HTTP side of the mini-game protocol: captcha picture type, client
 * parameter keys, network access-point types, and ad kinds and actions. The enums hold no logic.
 */
using UnityEngine;
using UnityEngine.UI;

namespace MiniGameHttpProto
{
    public enum CAPTCHA_PIC_TYPE
    {
        E_PIC_TYPE_JEPE = 0x0, //0

    }

    public enum CLIENT_PARAMS
    {
        E_CP_IOS_SUBMIT_FLAG = 0x1, //1
        E_CP_HTTP_TRANS_FLAG = 0x2, //2
        E_CP_GAME_SHARE_FLAG = 0x3, //3
        E_CP_TUTORIALS_DES = 0x4, //4
        E_CP_SHOP_QUIT_DIALOG_FLAG = 0x5, //5
        E_CP_DNS_CONNECTION_WAIT_TIME = 0x6, //6
    }

    /// <summary>
    /// Each member after UNKNOWN is a distinct power of two up to 32768 (bit 15), so several can be
    /// OR-ed together, e.g. WIFI | CMWIFI = 8 | 1024 = 1032. UNKNOWN is 0 and cannot be detected
    /// with AND.
    /// </summary>
    public enum APNTYPE
    {
        APNTYPE_UNKNOWN = 0x0, //0
        APNTYPE_DEFAULT = 0x1, //1
        APNTYPE_CMNET = 0x2, //2
        APNTYPE_CMWAP = 0x4, //4
        APNTYPE_WIFI = 0x8, //8
        APNTYPE_UNINET = 0x10, //16
        APNTYPE_UNIWAP = 0x20, //32
        APNTYPE_NET = 0x40, //64
        APNTYPE_WAP = 0x80, //128
        APNTYPE_CTNET = 0x100, //256
        APNTYPE_CTWAP = 0x200, //512
        APNTYPE_CMWIFI = 0x400, //1024
        APNTYPE_UNIWIFI = 0x800, //2048
        APNTYPE_CTWIFI = 0x1000, //4096
        APNTYPE_UNI3GNET = 0x2000, //8192
        APNTYPE_UNI3GWAP = 0x4000, //16384
        APNTYPE_HKWIFI = 0x8000, //32768

    }

    public enum ADTYPE
    {
        ADTYPE_PIC = 0x0, //0

    }

    public enum ADACTIONTYPE
    {
        ADACTIONTYPE_NOACTION = 0x0, //0 无操作
        ADACTIONTYPE_OPENURL = 0x1, //1 打开url
        ADACTIONTYPE_GOTOSTORE = 0x2, //2 进入商城
        ADACTIONTYPE_GOTOZONE = 0x3, //3 进入场
    }
}
