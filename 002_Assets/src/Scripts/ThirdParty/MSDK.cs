/*
 * Enums and callback delegates for the Msdk namespace: API names, log levels, ID document kinds,
 * screen orientation, login platforms, share scenes, QQ versions and ad types. Each delegate takes
 * one result object, so a handler receives everything through that single argument.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Msdk
{
    public enum eApiName
    {
        eApiName_WGSendToQQWithPhoto,
        eApiName_WGJoinQQGroup,
        eApiName_WGAddGameFriendToQQ,
        eApiName_WGBindQQGroup
    }

    /// <summary>
    /// Only the first member is set to 0, and the rest follow as 1 to 5.
    /// </summary>
    public enum eBuglyLogLevel
    {
        eBuglyLogLevel_S = 0,
        eBuglyLogLevel_E,
        eBuglyLogLevel_W,
        eBuglyLogLevel_I,
        eBuglyLogLevel_D,
        eBuglyLogLevel_V
    }

    public enum eIDType
    {
        eIDType_IDCards,
        eIDType_HKMacaoPass,
        eIDType_HKMacaoTaiwanID,
        eIDType_Passport,
        eIDType_PoliceCertificate
    }

    public enum eMSDK_SCREENDIR
    {
        eMSDK_SCREENDIR_SENSOR,
        eMSDK_SCREENDIR_PORTRAIT,
        eMSDK_SCREENDIR_LANDSCAPE
    }

    public enum ePlatform
    {
        ePlatform_None,
        ePlatform_Weixin,
        ePlatform_QQ,
        ePlatform_WTLogin,
        ePlatform_QQHall,
        ePlatform_Guest
    }

    public enum eQQScene
    {
        QQScene_None,
        QQScene_QZone,
        QQScene_Session
    }

    public enum eWechatScene
    {
        WechatScene_Session,
        WechatScene_Timeline
    }

    /// <summary>
    /// Numbered in declaration order from kQQUninstall at 0 to 6, so inserting a member shifts
    /// every later value.
    /// </summary>
    public enum QQVersion
    {
        kQQUninstall,
        kQQVersion3_0,
        kQQVersion4_0,
        kQQVersion4_2_1,
        kQQVersion4_5,
        kQQVersion4_6,
        kQQVersion4_7
    }

    public delegate void JoinWXGroupDelegate(GroupRet ret);

    public delegate void LocateDelegate(LocationRet ret);

    public delegate void LoginDelegate(LoginRet ret);

    public delegate void NearbyDelegate(RelationRet ret);
    public delegate void QueryGroupDelegate(GroupRet ret);
    public delegate void QueryQQGroupKeyDelegate(GroupRet ret);

    public delegate void RealNameAuthDelegate(RealNameAuthRet ret);
    public delegate void RelationDelegate(RelationRet ret);

    public delegate void ShareDelegate(ShareRet ret);

    public delegate void ShowADDelegate(ADRet ret);
    
    public delegate void UnbindGroupDelegate(GroupRet ret);

    public delegate void WakeupDelegate(WakeupRet ret);

    /// <summary>
    /// Starts at 1, so default(eADType), which is 0, names no member.
    /// </summary>
    public enum eADType
    {
        Type_Pause = 1,
        Type_Stop = 2
    }
}
