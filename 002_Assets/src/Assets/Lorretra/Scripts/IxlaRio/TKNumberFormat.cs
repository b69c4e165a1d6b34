/*
 * Shortens large amounts with a unit suffix and keeps up to two decimals.
 */
namespace IxlaRio
{
    // 金额显示：上万用"万"，上亿用"亿"
    public class TKNumberFormat
    {
        public static string FormatMoney(long money, bool bWan = true, bool bYi = true)
        {
            // The unit is chosen by magnitude and the sign is kept: -15000 gives "-1.5万",
            // 123456789 gives "1.23亿", and 9999 stays "9999".
            long abs = money < 0 ? -money : money;
            if (bYi && abs >= 100000000)
            {
                return Trim(money / 100000000.0) + "亿";
            }
            if (bWan && abs >= 10000)
            {
                return Trim(money / 10000.0) + "万";
            }
            return money.ToString();
        }

        // 最多两位小数，去掉末尾的 0
        private static string Trim(double value)
        {
            return (System.Math.Truncate(value * 100) / 100).ToString("0.##");
        }
    }
}
