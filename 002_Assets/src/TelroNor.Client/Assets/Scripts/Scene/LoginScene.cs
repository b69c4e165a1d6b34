/*
 * Login screen logic: it builds the app-wide system object on first entry, picks an automatic
 * login path from a wake-up or a saved record, and reacts to login model events. LoginModel
 * performs the login and reports through three events. LoginStep drives the progress tip and
 * button visibility, LoginMsdkFail may retry on the last platform used, and Login either shows an
 * error or moves on to the user-protocol check and then the main scene.
 */
using UnityEngine;
using System.IO;
using IxlaRio;
using UnityEngine.UI;
using System;

namespace TelroNor
{
	public class LoginScene : BaseScene
	{
		#region xml
		public Button wxLoginBtn;
		public Button qqLoginBtn;
		public Button guestLoginBtn;
		public Text tipsText;
		#endregion
		/// <summary>
		/// File under the environment data path that lists the uins that have accepted the user
		/// protocol.
		/// </summary>
		private static string ENTER_UINS = "EnterUins.bluff";
	
		/// <summary>
		/// Static, so it survives scene reloads and the GameSystem object is built only once per
		/// run.
		/// </summary>
		public static bool First_Enter_Login = false;
		private int qqLoginClickCount = 0;
		
		protected override void InitUI()
		{
			if(First_Enter_Login == false)
			{
				First_Enter_Login = true;
				InitGameObject();
			}
			base.InitUI();
			wxLoginBtn.onClick.AddListener(WxLogin);
			tipsText.gameObject.SetActive(false);
			showLoginBtn(true);
			SystemCommon.setStatusBar(true);
			autoLogin();
		}
		 
		private void InitGameObject()
		{
			GameObject go = new GameObject();
			go.name = "GameSystem";
			go.AddComponent<TelroNorApp>();
			go.AddComponent<AudioSourcePlay>();
			go.AddComponent<TelroNorMsdk>();
			go.AddComponent<ApolloVoiceExternal>();
			go.AddComponent<TelroNorGamePay>();
			go.AddComponent<UpgradeMgr>();
			go.AddComponent<LogReport>();
			go.AddComponent<DisconnectionPrompt>();
			go.AddComponent<GameSystem>();
			
			GameObject poolObj = (GameObject)Resources.Load("PoolGameObject");
			GameObject pool = GameObject.Instantiate(poolObj, Vector3.zero, Quaternion.identity) as GameObject;
		}
		
		
		protected override void InitEvent(System.Collections.Generic.Dictionary<ModelEvent, EventHandler> dic)
		{
			base.InitEvent(dic);
			dic.Add(ModelEvent.Login, new EventHandler(HandleLoginEvent));
			dic.Add (ModelEvent.LoginMsdkFail, new EventHandler (HandleMsdkLoginFail));
			dic.Add (ModelEvent.LoginStep, new EventHandler(handleLoginStep));
		}
		
		private void gotoMainScene()
		{
			SceneManager.instance.GotoScene("MainScen_ugui");

			ZoneModel.instance.RequestListZone();
			UserModel.instance.RequestUserGroups();

            // The friend list is read from the local file when possible and only requested when
            // that read fails.
            if (!FriendModel.instance.GetFriendDataFromFile())
            {
                FriendModel.instance.RequestFriendList(0);
            }
		}
		
		private void CheckUserProtocol()
		{
			// The protocol is shown unless the file loads and already holds the current uin, and
			// uin 50004 always sees it. If the file is missing, enters stays empty and accepting
			// creates the file with this one uin.
			bool showUP = true;
			string file = DataPathManager.instance.GetPathWithEnv() + ENTER_UINS;
			TEnteredUin enters = new TEnteredUin();
			if(System.IO.File.Exists(file))
			{
				uint loginUin = LoginModel.instance.uin;
				if(TKUtils.LoadJceStructFromFile(enters, file))
				{
					var count = enters.enteredUins.Count;
					for(int i = 0;i < count;i++)
					{
						if(enters.enteredUins[i] == loginUin)
						{
							showUP = false;
							break;
						}
					}
				}
			}
			
			if(showUP || LoginModel.instance.uin == 50004)
			{
				// OK records the uin and goes on to the main scene; any other choice resets the
				// status to NOLOGIN and stays here.
				BigInfoPanel.ShowInfoPanel(LGame.USE_PROTOCOL,"用户协议",InfoPanel.OK | InfoPanel.CANCEL, true, true, (flag) => {
					if(flag == InfoPanel.OK)
					{
						if(enters != null)
						{
							enters.enteredUins.Add((int)LoginModel.instance.uin);
							TKUtils.SaveJceStructToFile(enters, file);
						}
						gotoMainScene();
					}
					else
					{
						LoginModel.instance.loginStatus = LoginStatus.NOLOGIN;
					}
				});
			}
			else
			{
				gotoMainScene();
			}
		}
			
		private void HandleLoginEvent(object param1, object param2)
		{
			// param1 may be a GameError or any value whose text parses as an integer. If parsing
			// throws, resultCode stays -1 and the common failure message is shown. Only code 0
			// counts as success; every other path resets the status to NOLOGIN.
			bool bSuccess = false;
			if( param1 != null)
			{
				int resultCode = -1;
				try
				{
					if(param1 is GameError)
					{
						resultCode = (int)param1;
					}
					else
					{
						resultCode = int.Parse(param1.ToString());
					}
				}
				catch(System.Exception e)
				{
					TKLog.Debug(e.Message);
				}
				
				if(resultCode == 0) //success
				{
					bSuccess = true;
					CheckUserProtocol();
				}
				else
				{
					string errorString = null;
					if(resultCode == 1100)//超时
					{
						errorString = LGame.LOGIN_FAIL_TIMEOUT;
					}
					else if(resultCode == 320)
					{
						errorString = LGame.LOGIN_FAIL_NEEDUPGRAD;
					}
					else if(resultCode == 322) //服务器升级
					{
						errorString = LGame.LOGIN_FAIL_SERVERUPGRADE;
					}
					else if(resultCode == 205) //帐号被冻结
					{
						errorString = LGame.LOGIN_FAIL_FORBIDEN;
					}
					else if(resultCode == 1102) //协议失败
					{
						errorString = LGame.LOGIN_NETERROR;
					}
					else
					{
						errorString = LGame.LOGIN_FAIL_COMMON;
					}
					
					if(!string.IsNullOrEmpty(errorString))
					{
						InfoPanel.ShowInfoPanel(errorString, 1, 0f, true, null, "loginError");
					}
				}
			}
			else
			{
				InfoPanel.ShowInfoPanel(LGame.LOGIN_FAIL_COMMON);
			}
			
			if(!bSuccess)
			{
				LoginModel.instance.loginStatus = LoginStatus.NOLOGIN;
			}
		}
		
		private void HandleMsdkLoginFail(object param1, object param2)
		{
			Msdk.LoginRet ret = (Msdk.LoginRet)param1;
			TKLog.Debug(ret._flag.ToString());
			LoginModel.instance.loginStatus = LoginStatus.NOLOGIN;
			
			if(ret._flag == -2)  //唤醒前台微信检查.
			{
				// The -2 case retries on whichever platform the saved login record names; other
				// flags only reset the status.
				Msdk.LoginRet lret = Msdk.WGPlatform.Instance.WGGetLoginRecord();
				if(lret.platform == (int)Msdk.ePlatform.ePlatform_Weixin)  
				{
					WxLogin();
				}
				else if(lret.platform == (int)Msdk.ePlatform.ePlatform_QQ)
				{
					QQLogin();
				}
			}
		}
		
		
		public void autoLogin()
		{
			// A wake-up that matches the saved record in both platform and open_id reuses the
			// record; a different account or platform starts a fresh login on the wake-up's
			// platform.
			if(LoginModel.instance.wakeupRet != null)  ///唤醒登陆.
			{
				Msdk.LoginRet lret = Msdk.WGPlatform.Instance.WGGetLoginRecord();
				Msdk.WakeupRet wret = LoginModel.instance.wakeupRet;
				if(wret.platform == lret.platform 
				   && wret.open_id == lret.open_id)
				{
					LoginModel.instance.TryLoginFromRecord();
				}
				else
				{
					if(wret.platform == (int)Msdk.ePlatform.ePlatform_QQ)
					{
						QQLogin();
					}
					else if(wret.platform == (int)Msdk.ePlatform.ePlatform_Weixin)
					{
						WxLogin();
					}
				}
			}
			else
			{
				// Without a wake-up, mobile tries the record only when one exists for some
				// platform, and desktop tries it unless the user logged out.
				bool tryLogin = false;
				if(TKUtils.IsMobilePlatform())   //手机平台
				{
					Msdk.LoginRet lret = Msdk.WGPlatform.Instance.WGGetLoginRecord();
					if(lret.platform != (int)Msdk.ePlatform.ePlatform_None)
					{
						tryLogin = true;
					}
				}
				else   //非手机平台
				{
					tryLogin = !LoginModel.instance.IsLogOut();
				}
					
				if(tryLogin)
				{
					LoginModel.instance.TryLoginFromRecord();
				}
			}
		}
		
		public void GuestLogin()
		{
			if(TKUtils.IsMobilePlatform())
			{
				LoginModel.instance.GuestLogin();
			}
			else
			{
				LoginModel.instance.TryLoginFromRecord();
			}
			
		}
		
		private void WxLogin()
		{
			bool wxInstalled = Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin);
			if(!wxInstalled)
			{
				InfoPanel.ShowInfoPanel(LGame.WEIXIN_NOT_INSTALL);
				return;
			}
			
			LoginModel.instance.WxLogin();
		}
		
		private void QQLogin()
		{
			// Login proceeds only when qqLoginClickCount is exactly 10; any other value makes this
			// call do nothing.
			if(qqLoginClickCount == 10)
			{
				if(TKUtils.IsMobilePlatform())
				{
					LoginModel.instance.QQLogin();
				}
				else
				{
					LoginModel.instance.TryLoginFromRecord();	
				}
			}
		}
		
		private void showLoginBtn(bool bShow)
		{
			// The wx button shows only when that app is installed and the guest button only on
			// iPhone; both hide when bShow is false.
			if(wxLoginBtn)
			{
				wxLoginBtn.gameObject.SetActive(bShow && Msdk.WGPlatform.Instance.WGIsPlatformInstalled(Msdk.ePlatform.ePlatform_Weixin));
			}
			
			if(guestLoginBtn)
			{
				guestLoginBtn.gameObject.SetActive(bShow && TKUtils.IsIPhonePlatform());
			}
			
		}
		
		private void handleLoginStep(object param1, object param2)
		{
			bool show = false;
			string desces = string.Empty;
			// param1 is a boxed int. Authorizing, logging in and logged in show the animated tip
			// and hide the login buttons; any other status hides the tip and brings the buttons
			// back.
			LoginStatus status = (LoginStatus)((int)param1);
			if(status == LoginStatus.AUTHORIZE)
			{
				show = true;
				desces = LGame.LOGIN_AUTHING;
				
			}
			else if(status == LoginStatus.LOGINING)
			{
				show = true;
				desces = LGame.LOGIN_ING;
			}
			else if(status == LoginStatus.LOGINED)
			{
				show = true;
				desces = LGame.LOGIN_ENTER;
			}
			//关闭授权超时
			if(status != LoginStatus.AUTHORIZE)
			{
				CancelInvoke("authorizeTimeOut");  
			}
			
			tipsText.GetComponent<LoginTips>().setTips(desces);
			tipsText.gameObject.SetActive(show);
			showLoginBtn(!show);
		}
		
		void OnApplicationPause(bool isPause)
		{
			if(!isPause)
			{
				if(LoginModel.instance.loginStatus == LoginStatus.AUTHORIZE)
				{
					// On resume while still authorizing, a single 2 s timeout is scheduled; unless
					// a later step cancels it, authorizeTimeOut resets the status.
					CancelInvoke("authorizeTimeOut");  
					Invoke("authorizeTimeOut", 2f); 
				}
			}
		}
		
		private void authorizeTimeOut()
		{
			//如果是等待授权过程中程序又断开，2秒钟唤醒后如果没有发生授权过程，则提示授权超时
			LoginModel.instance.loginStatus = LoginStatus.NOLOGIN;
		}
		
		protected override void Update()
		{
			base.Update();
			
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				// Escape quits only while not logged in or logged out, so it never interrupts a
				// login in progress.
				if(LoginModel.instance.loginStatus == LoginStatus.NOLOGIN
				   || LoginModel.instance.loginStatus == LoginStatus.LOGOUT)
				{
					Application.Quit();
				}
			}
		}
		
	} //end Class
} //namespace
