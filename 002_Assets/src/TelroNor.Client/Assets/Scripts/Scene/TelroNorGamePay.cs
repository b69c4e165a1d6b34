/*
 * Links the payment SDK to the game's event dispatcher. Start registers this GameObject's callback
 * methods with the SDK and listens for ModelEvent.Login, and a login with code 0 starts InitPay
 * with the login model's tokens. The SDK then calls the named methods with strings, which become
 * ModelEvents for pay results, login requests and errors, while tier info is stored in ShopModel.
 * OnDestroy removes the Login listener.
 */
using System;
using UnityEngine;
using IxlaRio;
using Pay;

namespace TelroNor
{
	// 常驻对象上的米大师支付观察者：设置支付回调，登录成功后初始化支付，把支付 SDK 发来的消息转成 ModelEvent
	public class TelroNorGamePay : MonoBehaviour, IEventListener
	{
		private const string OFFER_ID = "YOUR_MIDAS_OFFER_ID";

		void Start()
		{
			PayRequester.SetEnvAndLog(true, false);
			// The SDK gets the GameObject name and the method names as strings, so renaming this
			// object or any handler below breaks the callbacks with no compile error.
			PayRequester.SetPayObserver(gameObject.name, "MidasPayCallBack", "MidasPayNeedLogin", "MidasNetStop",
				"MidasNetFinish", "MidasNetError", "MidasCommonError");
			EventDispatcherManager.instance.AttachListener(this, ModelEvent.Login);
		}

		void OnDestroy()
		{
			EventDispatcherManager.instance.AttachListener(this, ModelEvent.Login, false);
		}

		public int GetListenerPriority(uint eventKey)
		{
			return 0;
		}

		public bool OnFireEvent(uint dispatcherId, uint key, object param1, object param2)
		{
			// Convert.ToInt32 accepts any boxed numeric code; a null or non-zero code skips
			// InitPay.
			if (key == (uint)ModelEvent.Login && param1 != null && Convert.ToInt32(param1) == 0)
			{
				LoginModel login = LoginModel.instance;
				PayRequester.InitPay(login.loginPlatform, OFFER_ID, login.openId, login.IsQQLogin() ? login.payToken : login.accessToken,
					login.pf, "pfKey", "1");
			}
			return false;
		}

		// 支付结果 {"resultCode":..,"resultMsg":..}：0 成功，2 用户取消，其他为失败
		void MidasPayCallBack(string result)
		{
			LitJson.JsonData json = LitJson.JsonMapper.ToObject(result);
			// ToString then Convert lets the code arrive either as a JSON number or as a numeric
			// string.
			int resultCode = Convert.ToInt32(json["resultCode"].ToString());
			string resultMsg = json["resultMsg"] != null ? json["resultMsg"].ToString() : null;
			EventDispatcherManager.instance.FireEvent(ModelEvent.OnMidasPayCallback, resultCode, resultMsg);
			// Example: resultCode 2 fires OnMidasPayCallback(2, msg) and then
			// onMidasCommonError(2, msg); code 0 fires only the first.
			if (resultCode != 0)
			{
				EventDispatcherManager.instance.FireEvent(ModelEvent.onMidasCommonError, resultCode, resultMsg);
			}
		}

		void MidasPayNeedLogin(string msg)
		{
			EventDispatcherManager.instance.FireEvent(ModelEvent.onMidasNeedLogin, null, msg);
		}

		void MidasNetStop(string msg)
		{
			EventDispatcherManager.instance.FireEvent(ModelEvent.onMidasCommonError, -1, msg);
		}

		// 档位信息（GetMpInfo 的回答）
		void MidasNetFinish(string mpJson)
		{
			if (TKUtils.IsMobilePlatform())
			{
				ShopModel.instance.payMpInfo = PayHelper.parsePayMpJsonInfo(mpJson);
			}
		}

		void MidasNetError(string msg)
		{
			EventDispatcherManager.instance.FireEvent(ModelEvent.onMidasMpError, PAY_ERROR_TYPE.PAY_ERROR_TYPE_MP, msg);
		}

		void MidasCommonError(string msg)
		{
			EventDispatcherManager.instance.FireEvent(ModelEvent.onMidasCommonError, -1, msg);
		}
	}
}
