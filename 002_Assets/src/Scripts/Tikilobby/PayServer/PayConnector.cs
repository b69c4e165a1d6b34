/*
 * Forwards payment-SDK calls from C# to native code, picking the route with Application.platform.
 * On iOS each call goes to a statically linked function imported from "__Internal". On Android it
 * goes to the same-named static method of Billing. On any other platform, the editor included,
 * each public method does nothing. Arguments pass through unchanged and in the same order, nothing
 * here validates them, and every method is void, so results can only come back through other
 * channels. The one piece of state is the shared instance behind Instance, which is created
 * lazily.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using AuthenProto;

namespace Pay
{
    public class PayConnector : MonoBehaviour
    {
        #region SDK

        //初始化pay
        [DllImport("__Internal", EntryPoint = "PAY_InitPay")]
		static extern void PAY_InitPay(string strSessionID, string strSessionType, string strOfferId, string strOpenID, 
                                       string strOpenKey, string strPf, string strPfKey, string zoneID);

		//设置MIDAS调用消息反馈的GameObject的名称及响应的事件名称
		//strGameObject为MonoBehaviour的Unity物体名或其可以保证不重复的路径，
		//strMidasPayCallBack为支付回调响应的方法名（如果不和unity交互，传空字符串）
        //strMidasPayNeedLogin为需要重新登陆的回调方法名（如果不和unity交互，传空字符串）
        //strMidasNetStop为当断网时的回调方法名（如果没有断网以及断网提示的需求，传空字符串）
        //strMidasCommonError为当出现通用错误时的回调方法名（如果不和unity交互，传空字符串，请调用方自行展示需要为通用错误配置的文案）
        //在调用相关支付方法前必须优先调用购买支付设置监听事件及相关方法的设置
        [DllImport("__Internal", EntryPoint = "PAY_SetPayObserver")]
        static extern void PAY_SetPayObserver(string strGameObject, string strMidasPayCallBack, string strMidasPayNeedLogin, string strMidasNetStop,
                                       string strMidasNetFinish, string strMidasNetError, string strMidasCommonError);

        //setEnvAndLog
        //是否使用正式环境
        //开启log
        [DllImport("__Internal", EntryPoint = "PAY_SetEnvAndLog")]
        static extern void PAY_SetEnvAndLog(bool releaseEnv, bool bLogEnable);

       
        //调用支付 
        //sessionid 和  sessiontype  
        [DllImport("__Internal", EntryPoint = "PAY_PayGameWithoutSaveNumber")]
        static extern void PAY_PayGameWithoutSaveNumber(string strPf, string strPfKey);

        //用于物品充值[PRODUCT_GOODS]
        [DllImport("__Internal", EntryPoint = "PAY_PayGameWithSaveNumberCanChange")]
        static extern void PAY_PayGameWithSaveNumberCanChange(string strPf, string strPfKey, string saveNumber, bool canChange, string productID);

        /// <summary>
        /// Same two-string signature as PAY_PayGameWithoutSaveNumber; being void, it hands nothing
        /// back to the caller, so whatever it fetches must return by some route other than this
        /// call.
        /// </summary>
        [DllImport("__Internal", EntryPoint = "PAY_GetMpInfo")]
        static extern void PAY_GetMpInfo(string strPf, string strPfKey);

        /// <summary>
        /// Backing field for Instance; it stays null until the first read of Instance and is then
        /// shared by every later caller.
        /// </summary>
        private static PayConnector _instance;
        public static PayConnector Instance
        {
            get
            {
                // Created only on first access; each later read returns the same object, so every
                // wrapper below runs on one shared instance.
                if (_instance == null)
                {
                    _instance = new PayConnector();
                }
                return _instance;
            }
        }
        /// <summary>
        /// All eight strings reach the native side unchanged and in the order given; nothing is
        /// checked for null or empty here.
        /// </summary>
        public void initPay(string strSessionID, string strSessionType, string strOfferId, string strOpenID, 
                            string strOpenKey, string strPf, string strPfKey, string zoneID){
            if(Application.platform == RuntimePlatform.IPhonePlayer){
                PAY_InitPay(strSessionID,strSessionType,strOfferId,strOpenID,strOpenKey,strPf,strPfKey,zoneID);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                // Android route: the same eight values go to Billing.InitPay in the same order.
                Billing.InitPay(strSessionID, strSessionType, strOfferId, strOpenID, strOpenKey, strPf, strPfKey, zoneID);
            }
        }
        /// <summary>
        /// The seven strings go to the SDK as given, so empty strings reach it unfiltered and the
        /// caller alone decides which callbacks are left empty.
        /// </summary>
        public void setPayObserver(string strGameObject, string strMidasPayCallBack, string strMidasPayNeedLogin, string strMidasNetStop,
                                       string strMidasNetFinish, string strMidasNetError, string strMidasCommonError){
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                PAY_SetPayObserver(strGameObject, strMidasPayCallBack, strMidasPayNeedLogin, strMidasNetStop, strMidasNetFinish, strMidasNetError, strMidasCommonError);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                Billing.SetPayObserver(strGameObject, strMidasPayCallBack, strMidasPayNeedLogin, strMidasNetStop, strMidasNetFinish, strMidasNetError, strMidasCommonError);
            }
        }

        /// <summary>
        /// releaseEnv and bLogEnable pass straight through on both platforms, with no default
        /// applied here.
        /// </summary>
        public void setEnvAndLog(bool releaseEnv, bool bLogEnable){
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
               
                PAY_SetEnvAndLog(releaseEnv,bLogEnable);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                Billing.SetEnvAndLog(releaseEnv, bLogEnable);
            }
        }

        /// <summary>
        /// The two parameters land one for one in the native function's strPf and strPfKey
        /// positions.
        /// </summary>
        public void payGameWithoutSaveNumber(string sessionId, string sessionType)
        {

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                PAY_PayGameWithoutSaveNumber(sessionId, sessionType);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                Billing.PayGameWithoutSaveNumber(sessionId, sessionType);
            }
        }

        /// <summary>
        /// Five values are forwarded in order; sessionId and sessionType fill the native strPf and
        /// strPfKey slots, followed by saveNumber, canChange and productID.
        /// </summary>
        public void payGameWithSaveNumberCanChange(string sessionId, string sessionType, string saveNumber, bool canChange, string productID)
        {

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                PAY_PayGameWithSaveNumberCanChange(sessionId, sessionType, saveNumber, canChange, productID);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                Billing.PayGameWithSaveNumberCanChange(sessionId, sessionType, saveNumber, canChange, productID);
            }
        }

        /// <summary>
        /// Forwards the two strings exactly as payGameWithoutSaveNumber does, only to the GetMpInfo
        /// entry point.
        /// </summary>
        public void getMpInfo(string sessionId, string sessionType)
        {

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                PAY_GetMpInfo(sessionId, sessionType);
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                Billing.GetMpInfo(sessionId, sessionType);
            }
        }

        //开通/续费QQ会员（只有安卓的SDK有这个接口）
        public void GameQQVip(string serviceCode, string serviceName, int serviceType, string aid)
        {
            // There is no iOS branch here, unlike the other methods, so on iOS this call does
            // nothing and reports nothing.
            if (Application.platform == RuntimePlatform.Android)
            {
                Billing.GameQQVip(serviceCode, serviceName, serviceType, aid);
            }
        }
        #endregion
    }
}
