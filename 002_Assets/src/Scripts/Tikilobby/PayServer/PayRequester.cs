/*
 * Static entry points that turn a numeric login platform into the session id and session type
 * strings and forward each call to the shared PayConnector instance, aliased AppPay. Each method
 * does nothing unless the app runs on Android or iOS. Login platforms 1, 2 and 5 map to strings;
 * any other value yields null for both, and the nulls are passed on unchanged. Five wrappers call
 * GameQQVip with fixed arguments, and PayConnector forwards that call only on Android.
 */
using UnityEngine;
using Pay;
using AuthenProto;
using AppPay = Pay.PayConnector;

namespace Pay
{
/// <summary>
/// 游戏中枢请求类
/// </summary>
public class PayRequester
{
    /// <summary>
    /// 初始化pay
    /// </summary>
    /// <param name="loginPlatform"></param>
    /// <param name="offerId"></param>
    /// <param name="strOpenID"></param>
    /// <param name="strOpenKey"></param>
    /// <param name="strPf"></param>
    /// <param name="strPfKey"></param>
    /// <param name="zoneID"></param>
    public static void InitPay(int loginPlatform,string offerId, string strOpenID, string strOpenKey, string strPf, string strPfKey,  string zoneID)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
           
            IxlaRio.TKLog.Debug("InitPay=strPf:" + strPf + "zoneID:" + zoneID);
            // The login platform becomes the first two strings here; offerId and the remaining
            // values pass on unchanged.
            AppPay.Instance.initPay(getSessionId(loginPlatform), getSessionType(loginPlatform), offerId, strOpenID, strOpenKey, strPf, strPfKey, zoneID);
        }
    }

    public static void SetPayObserver(string strGameObject, string strMidasPayCallBack, string strMidasPayNeedLogin, string strMidasNetStop,
                                       string strMidasNetFinish, string strMidasNetError, string strMidasCommonError)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppPay.Instance.setPayObserver(strGameObject, strMidasPayCallBack, strMidasPayNeedLogin,
             strMidasNetStop, strMidasNetFinish, strMidasNetError, strMidasCommonError);
        }
    }

    public static void SetEnvAndLog(bool releaseEnv, bool bLogEnable)
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppPay.Instance.setEnvAndLog(releaseEnv, bLogEnable);
        }
    }

    /// <summary>
    /// The session strings are computed before the platform check; on other platforms they are
    /// simply discarded.
    /// </summary>
    public static void PayGameWithoutSaveNumber(int loginPlatform)
    {
        string sessionId = getSessionId(loginPlatform);
        string sessionType = getSessionType(loginPlatform);
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppPay.Instance.payGameWithoutSaveNumber(sessionId, sessionType);
        }
    }

    /// <summary>
    /// Forwards to payGameWithSaveNumberCanChange; saveNumber, canChange and productID pass through
    /// untouched after the two mapped session strings.
    /// </summary>
    public static void PayGameWithSaveNumber(int loginPlatform ,string saveNumber, bool canChange, string productID)
    {

        string sessionId = getSessionId(loginPlatform);
        string sessionType = getSessionType(loginPlatform);
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppPay.Instance.payGameWithSaveNumberCanChange(sessionId, sessionType, saveNumber, canChange, productID);
        }
    }

    public static void OpenGameQQVip()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Each GameQQVip wrapper fixes its service code, display name, type number and aid.
            // PayConnector forwards GameQQVip only on Android, so these do nothing on iOS despite
            // the check here.
            AppPay.Instance.GameQQVip("LTMCLUB", "开通会员", 1,
                "YOUR_QQVIP_AID");
        }
    }

    public static void RenewalsGameQQVip()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Differs from OpenGameQQVip only in the display name string.
            AppPay.Instance.GameQQVip("LTMCLUB", "续费会员", 1,
                "YOUR_QQVIP_AID");
        }
    }

    public static void GameQQVipUpdateToSuperVip()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            // Sends the same service code and name as OpenGameQQSuperVip; the two differ only in
            // the type number, 3 here against 1.
            AppPay.Instance.GameQQVip("CJCLUBT", "开通超级会员", 3,
                "YOUR_QQVIP_AID");
        }
    }

    public static void OpenGameQQSuperVip()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppPay.Instance.GameQQVip("CJCLUBT", "开通超级会员", 1,
                "YOUR_QQVIP_AID");
        }
    }

    public static void RenewalsGameQQSuperVip()
    {
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppPay.Instance.GameQQVip("CJCLUBT", "续费超级会员", 1,
                "YOUR_QQVIP_AID");
        }
    }

    /// <summary>
    /// Uses the same session mapping as the payment calls before forwarding.
    /// </summary>
    public static void GetMpInfo(int loginPlatform)
    {
        string sessionId = getSessionId(loginPlatform);
        string sessionType = getSessionType(loginPlatform);
        if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            AppPay.Instance.getMpInfo(sessionId, sessionType);
        }
    }

    /// <summary>
    /// Maps 1, 2 and 5 to three distinct session type strings; any other value, 0 included, returns
    /// null.
    /// </summary>
    private static string getSessionType(int loginPlatform)
    {
        string sessionType = null;

        if (loginPlatform == 1 )
        {
            sessionType = "wc_actoken";
        }
        else if(loginPlatform == 2)
        {
            sessionType = "kp_actoken";
        }
        else if (loginPlatform == 5)
        {
            sessionType = "st_dummy";
        }
        return sessionType;
    }

    /// <summary>
    /// Platforms 1 and 5 both map to "hy_gameid" and 2 maps to "openid", so 1 and 5 differ only in
    /// session type; other values give null.
    /// </summary>
    private static string getSessionId(int loginPlatform )
    {
        string sessionid = null;
        if (loginPlatform == 1)
        {
            sessionid = "hy_gameid";
        }
        else if (loginPlatform == 2)
        {
            sessionid = "openid";
        }
        else if (loginPlatform == 5)
        {
            sessionid = "hy_gameid";
        }
        return sessionid;
    }
}
}
