// Stand-in for the MSDK sign-in SDK (Tencent MSDK: WeChat/QQ sign-in, wake-up, share). Sign-in is a service this
// project does not rebuild: this is a plain stand-in that lets the game's code run.
// - WGLogin always signs in: the open id is kept on the device (MsdkDevice.txt under persistentDataPath; the
//   environment variable MSDK_OPENID sets it, so two players differ), the token is new at each sign-in. The login
//   record stays in MsdkLoginRecord.txt until WGLogout.
// - WeChat counts as installed unless MSDK_WEIXIN_INSTALLED=0.
// - MSDK_WAKEUP=weixin[:messageExt] (or qq) is a wake-up at start, as if a shared link had launched the game.
// - Shares are logged and kept in `shares`; WGOpenUrl is logged.
// Answers come like the SDK's: to the observer the game sets (WGSetObserver), on the main thread, a frame later.
// The platform and scene arguments are the game's own Msdk enums (Scripts/ThirdParty/MSDK.cs, in the game assembly,
// which references this one), so they arrive here as System.Enum.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Msdk
{
    public class WGPlatform
    {
        private const int PLATFORM_NONE = 0;
        private const int PLATFORM_WEIXIN = 1;
        private const int PLATFORM_QQ = 2;

        private static readonly WGPlatform instance = new WGPlatform();
        private MonoBehaviour observer;
        private Action<LoginRet> onLogin;
        public readonly List<string> shares = new List<string>();

        public static WGPlatform Instance
        {
            get { return instance; }
        }

        private static string RecordPath
        {
            get { return Path.Combine(Application.persistentDataPath, "MsdkLoginRecord.txt"); }
        }

        // 游戏的回调对象；启动时的唤醒在这时送到
        public void WGSetObserver(MonoBehaviour observer, Action<LoginRet> onLogin, Action<WakeupRet> onWakeup)
        {
            this.observer = observer;
            this.onLogin = onLogin;
            string wakeup = Environment.GetEnvironmentVariable("MSDK_WAKEUP");
            if (!string.IsNullOrEmpty(wakeup))
            {
                string[] parts = wakeup.Split(new char[] { ':' }, 2);
                WakeupRet ret = new WakeupRet();
                ret.platform = parts[0] == "qq" ? PLATFORM_QQ : PLATFORM_WEIXIN;
                ret.open_id = OpenId(ret.platform);
                ret.messageExt = parts.Length > 1 ? parts[1] : "";
                Debug.Log("MSDK wakeup platform=" + ret.platform + " ext=" + ret.messageExt);
                onWakeup(ret);
            }
        }

        public LoginRet WGGetLoginRecord()
        {
            LoginRet ret = new LoginRet();
            string[] lines = File.Exists(RecordPath) ? File.ReadAllLines(RecordPath) : new string[0];
            if (lines.Length < 5)
            {
                ret._flag = 1;
                ret.platform = PLATFORM_NONE;
                return ret;
            }
            ret.platform = int.Parse(lines[0]);
            ret.open_id = lines[1];
            ret.access_token = lines[2];
            ret.pay_token = lines[3];
            ret.pf = lines[4];
            return ret;
        }

        public bool WGIsPlatformInstalled(Enum platform)
        {
            return Convert.ToInt32(platform) != PLATFORM_WEIXIN || Environment.GetEnvironmentVariable("MSDK_WEIXIN_INSTALLED") != "0";
        }

        // 授权登录；结果下一帧回调
        public void WGLogin(Enum platform)
        {
            LoginRet ret = new LoginRet();
            ret.platform = Convert.ToInt32(platform);
            if (!WGIsPlatformInstalled(platform))
            {
                ret._flag = 2000;   // eFlag_WX_NotInstall
                ret.desc = "not installed";
            }
            else
            {
                ret.open_id = OpenId(ret.platform);
                ret.access_token = Guid.NewGuid().ToString("N");
                ret.pay_token = ret.platform == PLATFORM_QQ ? Guid.NewGuid().ToString("N") : "";
                ret.pf = ret.platform == PLATFORM_QQ ? "desktop_m_qq-2001-android" : "wechat_wx-2001-android";
                File.WriteAllLines(RecordPath, new string[] { ret.platform.ToString(), ret.open_id, ret.access_token, ret.pay_token, ret.pf });
            }
            Debug.Log("MSDK login platform=" + ret.platform + " flag=" + ret._flag + " openid=" + ret.open_id);
            if (observer != null && onLogin != null)
            {
                observer.StartCoroutine(Answer(onLogin, ret));
            }
        }

        public bool WGLogout()
        {
            File.Delete(RecordPath);
            Debug.Log("MSDK logout");
            return true;
        }

        public void WGOpenUrl(string url)
        {
            Debug.Log("MSDK open url " + url);
        }

        public bool WGSendToWeixin(string title, string desc, string mediaTagName, byte[] thumbImgData, int thumbImgDataLen, string messageExt)
        {
            return Share("weixin session: " + title + " | " + desc + " | " + messageExt);
        }

        public void WGSendToQQ(Enum scene, string title, string desc, string url, string imgUrl, int imgUrlLen)
        {
            Share("qq " + scene + ": " + title + " | " + desc + " | " + url);
        }

        public void WGSendToWeixinWithPhoto(Enum scene, string mediaTagName, byte[] imgData, int imgDataLen)
        {
            Share("weixin " + scene + ": photo of " + imgDataLen + " bytes");
        }

        public void WGSendToQQWithPhoto(Enum scene, string imgFilePath)
        {
            Share("qq " + scene + ": photo " + imgFilePath);
        }

        private bool Share(string what)
        {
            Debug.Log("MSDK share " + what);
            shares.Add(what);
            return true;
        }

        // 本机的 open id：每个平台一个，存在设备上
        private static string OpenId(int platform)
        {
            string id = Environment.GetEnvironmentVariable("MSDK_OPENID");
            string path = Path.Combine(Application.persistentDataPath, "MsdkDevice.txt");
            if (string.IsNullOrEmpty(id))
            {
                id = File.Exists(path) ? File.ReadAllText(path).Trim() : "";
                if (id.Length == 0)
                {
                    id = Guid.NewGuid().ToString("N").ToUpperInvariant();
                    File.WriteAllText(path, id);
                }
            }
            return (platform == PLATFORM_QQ ? "QQ" : platform == PLATFORM_WEIXIN ? "WX" : "G_") + id;
        }

        private static IEnumerator Answer(Action<LoginRet> callback, LoginRet ret)
        {
            yield return null;
            callback(ret);
        }
    }
}
