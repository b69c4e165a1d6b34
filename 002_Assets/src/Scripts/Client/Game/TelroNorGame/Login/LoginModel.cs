/*
 * Drives login in stages: platform authorization through WGPlatform, a server connection, a
 * public-key exchange through EncrypModel, then a MSGID_LOGIN request built from the platform
 * tokens. Every change to loginStatus fires LoginStep. The outcome fires ModelEvent.Login with 0
 * on success or an error code. One timeout timer guards the stages after authorization, and
 * success, failure and logout each clear it. On a reconnect while LOGINED, OnNetEvent runs the key
 * exchange and login request again, and OnLogin then returns early without repeating first-login
 * work.
 */
using System.Collections.Generic;
using UnityEngine;
using IxlaRio;
using MiniGameClientProto;
using Msdk;

namespace TelroNor
{
    /// <summary>
    /// 登录：MSDK 授权 -> 连接 -> 密钥交换 -> MSGID_LOGIN，结果发 ModelEvent.Login
    /// </summary>
    public class LoginModel : BaseModel
    {
        private const short GAME_ID = 1;            // 德州扑克
        private const string LOGOUT_KEY = "IsLogOut";
        private static LoginModel _instance;
        private LoginStatus mLoginStatus = LoginStatus.NOLOGIN;
        /// <summary>
        /// Id of the pending login timeout timer.
        /// </summary>
        private long mLoginTimer;

        public uint uin;
        public string openId;
        public string accessToken;
        public string payToken;
        public string pf;
        public int loginPlatform;                   // 1 微信, 2 QQ, 5 游客
        public WakeupRet wakeupRet;                 // 被拉起时的参数

        public static LoginModel instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LoginModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// The setter fires LoginStep on every assignment, even when the value is unchanged,
        /// passing the status as an int.
        /// </summary>
        internal LoginStatus loginStatus
        {
            get
            {
                return mLoginStatus;
            }
            set
            {
                mLoginStatus = value;
                EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.LoginStep, (int)value);
            }
        }

        protected override void DestroyInstance()
        {
            _instance = null;
        }

        protected override void InitEvent(Dictionary<MSGID, EventHandler> msgidDic, Dictionary<MiniGameHttpProto.CMDID, EventHandler> cmdidDic)
        {
            base.InitEvent(msgidDic, cmdidDic);
            msgidDic.Add(MSGID.MSGID_LOGIN, OnLogin);
        }

        public short GetGameId()
        {
            return GAME_ID;
        }

        // 苹果审核包隐藏分享
        public bool isAppleReview()
        {
            return false;
        }

        public bool IsWxLogin()
        {
            return loginPlatform == (int)ePlatform.ePlatform_Weixin;
        }

        public bool IsQQLogin()
        {
            return loginPlatform == (int)ePlatform.ePlatform_QQ;
        }

        public bool IsLogOut()
        {
            // An unset key reads as 0, so a fresh install counts as not logged out.
            return PlayerPrefs.GetInt(LOGOUT_KEY) == 1;
        }

        public void TryLoginFromRecord()
        {
            LoginRet ret = WGPlatform.Instance.WGGetLoginRecord();
            // A non-zero flag or no platform in the stored record means there is nothing to
            // resume, so the status drops to NOLOGIN.
            if (ret._flag != 0 || ret.platform == (int)ePlatform.ePlatform_None)
            {
                loginStatus = LoginStatus.NOLOGIN;
                return;
            }
            // A valid record skips authorization and goes straight to the connect stage.
            OnMsdkLogin(ret);
        }

        public void WxLogin()
        {
            MsdkLogin(ePlatform.ePlatform_Weixin);
        }

        public void QQLogin()
        {
            MsdkLogin(ePlatform.ePlatform_QQ);
        }

        public void GuestLogin()
        {
            MsdkLogin(ePlatform.ePlatform_Guest);
        }

        private void MsdkLogin(ePlatform platform)
        {
            // AUTHORIZE is set before WGLogin is called, because the result comes back later
            // through OnMsdkLogin.
            loginStatus = LoginStatus.AUTHORIZE;
            WGPlatform.Instance.WGLogin(platform);
        }

        // MSDK 的登录回调（TelroNorMsdk 转来）
        public void OnMsdkLogin(LoginRet ret)
        {
            if (ret._flag != 0)
            {
                EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.LoginMsdkFail, ret);
                return;
            }
            // A second callback while already LOGINING is dropped, so the connection, key request
            // and timer do not start twice.
            if (loginStatus == LoginStatus.LOGINING)
            {
                return;
            }
            openId = ret.open_id;
            accessToken = ret.access_token;
            payToken = ret.pay_token;
            pf = ret.pf;
            loginPlatform = ret.platform;
            // These go into ProtoUtil's static fields before connecting, so they are in place
            // before RequestLogin sends.
            ProtoUtil.openId = openId;
            ProtoUtil.accessToken = accessToken;
            ProtoUtil.uidType = ECLI_UID_TYPE.ECLI_UID_TYPE_OPENID;
            ProtoUtil.gameId = GAME_ID;
            // Clears the logout mark, so IsLogOut returns false from here on.
            PlayerPrefs.SetInt(LOGOUT_KEY, 0);
            loginStatus = LoginStatus.LOGINING;

            NetConnectionLorretra connection = GameSystem.instance.connection;
            // Removing before adding keeps exactly one OnNetEvent subscription, however many times
            // login runs.
            connection.netConnectionCallback -= OnNetEvent;
            connection.netConnectionCallback += OnNetEvent;
            connection.ConnectServer();
            // RequestLogin runs as the callback of the key exchange, so the login message follows
            // the key setup.
            EncrypModel.instance.RequestForPublicKey(RequestLogin);
            // The timer covers the connect, the key exchange and the login reply; if it fires
            // first, the whole attempt fails with NET_TIME_OUT.
            mLoginTimer = TimerManager.instance.SetTimeout((id, p1, p2) => { LoginFail(GameError.NET_TIME_OUT); }, TIMEOUT_SECOND);
        }

        private void RequestLogin()
        {
            TMsgRequestLogin req = new TMsgRequestLogin();
            req.nGameID = GAME_ID;
            req.vecPwdHash2 = new List<byte>();     // 开放平台登录，没有密码
            // The login type follows loginPlatform; any platform other than QQ or WeChat,
            // including guest, is sent as a visitor login.
            if (IsQQLogin())
            {
                req.iLoginType = (int)ROUTER_LOGIN_TYPE.LOGIN_TYPE_QQOPEN;
            }
            else if (IsWxLogin())
            {
                req.iLoginType = (int)ROUTER_LOGIN_TYPE.LOGIN_TYPE_WX;
            }
            else
            {
                req.iLoginType = (int)ROUTER_LOGIN_TYPE.LOGIN_TYPE_VISITOR;
            }
            req.sOpenLoginInfo = new TOpenFlatFormLoginInfo();
            req.sOpenLoginInfo.sOpenID = openId;
            req.sOpenLoginInfo.sAccessToken = accessToken;
            req.sOpenLoginInfo.vServiceTicket = new List<byte>();
            req.sOpenLoginInfo.sPayToken = payToken;
            req.sOpenLoginInfo.sPf = pf;
            SendMsg(MSGID.MSGID_LOGIN, req, false);
        }

        private void OnLogin(object param1, object param2)
        {
            TMsgResponseLogin rsp = new TMsgResponseLogin();
            // An undecodable reply is reported as NET_NOT_REACHALE.
            if (!ProtoUtil.BytesToJceStruct((byte[])param1, rsp))
            {
                LoginFail(GameError.NET_NOT_REACHALE);
                return;
            }
            if (rsp.nResultID != 0)
            {
                // The server's result code becomes the Login event's code unchanged.
                LoginFail(rsp.nResultID);
                return;
            }
            // Only the success path clears the timer here; the failure paths clear it inside
            // LoginFail.
            TimerManager.instance.ClearTimeout(mLoginTimer);
            if (loginStatus == LoginStatus.LOGINED)
            {   // 断线重连后的重新登录：连接恢复即可，首次登录做过的不再做
                return;
            }
            uin = (uint)rsp.lUin;      // 之后才建 User/Friend/Group 等模型，它们按 uin 建目录
            loginStatus = LoginStatus.LOGINED;
            EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.Login, 0);
        }

        private void LoginFail(object code)
        {
            TKLog.Debug("LoginFail " + code);
            TimerManager.instance.ClearTimeout(mLoginTimer);
            // Failure stops the connection and clears the key state, so the next OnMsdkLogin
            // begins again with a new connect and key exchange.
            GameSystem.instance.connection.StopConnectServer();
            EncrypModel.instance.Clear();
            EventDispatcherManager.instance.FireEvent<ModelEvent>(ModelEvent.Login, code);
        }

        private void OnNetEvent(NetConnectionLorretra.NetEvent netEvent)
        {
            if (netEvent == NetConnectionLorretra.NetEvent.Success && loginStatus == LoginStatus.LOGINED)
            {   // 断线重连上了，重新登录
                EncrypModel.instance.RequestForPublicKey(RequestLogin);
            }
            else if ((netEvent == NetConnectionLorretra.NetEvent.RetryFail || netEvent == NetConnectionLorretra.NetEvent.NotReachable)
                && loginStatus == LoginStatus.LOGINING)
            {
                // Connection failures end the attempt only during the LOGINING stage; in other
                // states OnNetEvent ignores them.
                LoginFail(GameError.NET_NOT_REACHALE);
            }
        }

        public void LoginOut()
        {
            WGPlatform.Instance.WGLogout();
            // The logout mark is kept in PlayerPrefs, so IsLogOut stays true across restarts until
            // OnMsdkLogin clears it.
            PlayerPrefs.SetInt(LOGOUT_KEY, 1);
            TimerManager.instance.ClearTimeout(mLoginTimer);
            // The status becomes LOGOUT before the connection stops, and OnNetEvent acts only in
            // LOGINING or LOGINED, so events from the shutdown are ignored.
            loginStatus = LoginStatus.LOGOUT;
            GameSystem.instance.connection.StopConnectServer();
            EncrypModel.instance.Clear();
            SceneManager.instance.GotoScene("LoginScene_ugui");
        }
    }
}
