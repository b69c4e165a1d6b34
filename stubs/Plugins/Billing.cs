// Stand-in for the Midas pay SDK (the billing SDK PayConnector calls on Android). Like the real SDK it answers by
// messages to the observer set with SetPayObserver: GameObject.Find(name).SendMessage(callback, result).
// It takes no money: every payment (PayGameWithoutSaveNumber, PayGameWithSaveNumberCanChange, GameQQVip) answers
// unpaid, {"resultCode":-1,"payState":2,"realSaveNum":0,"resultMsg":"支付失败"}; only a test's own call to
// TestSetPaid(true) makes it answer paid (resultCode 0). Before InitPay with an open id and key, calls answer
// "need login". GetMpInfo answers the price tiers below as the Midas tier JSON to the net-finish callback.
using System.Text;
using UnityEngine;

public static class Billing
{
    // 档位：钻石数、赠送钻石数；1 元 = RATE 钻石
    private static readonly int[,] TIERS = { { 60, 0 }, { 300, 30 }, { 980, 120 }, { 1980, 300 }, { 3280, 600 }, { 6480, 1500 } };
    private const int RATE = 10;

    private static string observer;
    private static string payCallBack;
    private static string payNeedLogin;
    private static string netFinish;
    private static string openId;
    private static string openKey;
    private static bool paid;

    public static void TestSetPaid(bool value)
    {
        paid = value;
    }

    public static void InitPay(string sessionId, string sessionType, string offerId, string strOpenId, string strOpenKey,
                               string pf, string pfKey, string zoneId)
    {
        openId = strOpenId;
        openKey = strOpenKey;
    }

    public static void SetPayObserver(string gameObject, string midasPayCallBack, string midasPayNeedLogin, string midasNetStop,
                                      string midasNetFinish, string midasNetError, string midasCommonError)
    {
        observer = gameObject;
        payCallBack = midasPayCallBack;
        payNeedLogin = midasPayNeedLogin;
        netFinish = midasNetFinish;
    }

    public static void SetEnvAndLog(bool releaseEnv, bool logEnable)
    {
        Debug.Log("Billing env " + (releaseEnv ? "release" : "test"));
    }

    public static void PayGameWithoutSaveNumber(string sessionId, string sessionType)
    {
        Pay("0");
    }

    public static void PayGameWithSaveNumberCanChange(string sessionId, string sessionType, string saveNumber, bool canChange, string productId)
    {
        Pay(saveNumber);
    }

    public static void GameQQVip(string serviceCode, string serviceName, int serviceType, string aid)
    {
        Pay("1");
    }

    public static void GetMpInfo(string sessionId, string sessionType)
    {
        if (!LoggedIn())
            return;
        StringBuilder levels = new StringBuilder();
        StringBuilder mps = new StringBuilder();
        StringBuilder products = new StringBuilder();
        for (int i = 0; i < TIERS.GetLength(0); i++)
        {
            string sep = i == 0 ? "" : ",";
            int num = TIERS[i, 0], present = TIERS[i, 1];
            levels.Append(sep).Append(num).Append(',').Append(present);
            mps.Append(sep).Append("{\"num\":\"").Append(num).Append("\",\"send_type\":\"").Append(present > 0 ? 2 : 0)
               .Append("\",\"send_rate\":\"0\",\"send_num\":\"").Append(present).Append("\",\"send_ext\":\"\"}");
            products.Append(sep).Append("{\"num\":\"").Append(num).Append("\",\"productid\":\"diamond_").Append(num).Append("\"}");
        }
        Answer(netFinish, "{\"ret\":0,\"rate\":" + RATE + ",\"present_level\":\"[" + levels + "]\",\"mp_info\":{\"utp_mpinfo\":["
               + mps + "]},\"product_list\":[" + products + "]}");
    }

    private static bool LoggedIn()
    {
        if (string.IsNullOrEmpty(openId) || string.IsNullOrEmpty(openKey))
        {
            Answer(payNeedLogin, "登录态失效，请重新登录");
            return false;
        }
        return true;
    }

    private static void Pay(string saveNumber)
    {
        if (!LoggedIn())
            return;
        int num;
        int.TryParse(saveNumber, out num);
        Answer(payCallBack, "{\"resultCode\":" + (paid ? 0 : -1) + ",\"payState\":" + (paid ? 0 : 2) + ",\"realSaveNum\":"
               + (paid ? num : 0) + ",\"resultMsg\":\"" + (paid ? "支付成功" : "支付失败") + "\"}");
    }

    private static void Answer(string callback, string result)
    {
        GameObject go = string.IsNullOrEmpty(observer) ? null : GameObject.Find(observer);
        if (go == null || string.IsNullOrEmpty(callback))
        {
            Debug.LogWarning("Billing: no observer for " + callback);
            return;
        }
        go.SendMessage(callback, result);
    }
}
