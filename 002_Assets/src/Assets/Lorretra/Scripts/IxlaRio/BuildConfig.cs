/*
 * Static build switches, all true by default and assignable at run time.
 */
namespace IxlaRio
{
    // 编译开关
    public class BuildConfig
    {
        public static bool bEncrypt = true;      // 包体加密
        public static bool bUseSign = true;      // 包带签名
        public static bool isAllowSwitchEnv = true;  // 大厅显示切换环境、发日志的开发工具
    }
}
