// Stand-in for the MSDK sign-in SDK (Tencent MSDK): the result records its callbacks carry. The game's MSDK.cs holds
// the SDK's enums and delegates; these records live here, in the plugin, so that MSDK.cs and the stand-in WGPlatform
// both see them. Only the fields the game reads.
namespace Msdk
{
    // 登录结果 (也是登录记录)
    public class LoginRet
    {
        public int _flag;               // 0 成功; -2 需要唤醒前台微信检查; 其他为失败
        public string desc = "";
        public int platform;            // ePlatform
        public string open_id = "";
        public string access_token = "";
        public string pay_token = "";
        public string pf = "";
        public string pf_key = "";
    }

    // 被其他应用(微信/QQ分享的链接)拉起
    public class WakeupRet
    {
        public int _flag;
        public int platform;            // ePlatform
        public string open_id = "";
        public string messageExt = "";  // 分享时带的游戏自定义信息
    }

    public class GroupRet
    {
    }

    public class LocationRet
    {
    }

    public class RelationRet
    {
    }

    public class RealNameAuthRet
    {
    }

    public class ShareRet
    {
    }

    public class ADRet
    {
    }
}
