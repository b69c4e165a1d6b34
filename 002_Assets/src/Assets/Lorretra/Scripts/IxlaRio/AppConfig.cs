/*
 * Two static ints shared by all scenes; both stay 0 until some code assigns them.
 */
namespace IxlaRio
{
    // 屏幕设计尺寸，LogoScene 从画布读出
    public class AppConfig
    {
        public static int screenWidth;
        public static int screenHeight;
    }
}
