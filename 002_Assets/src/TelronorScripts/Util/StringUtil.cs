/*
 * Packs a province and a city into a two-element array and replaces null with an empty string, so
 * both entries are never null.
 */
namespace TelroNor
{
    public class StringUtil
    {
        /// <summary>
        /// 省份和城市，空的用 string.Empty
        /// </summary>
        public static string[] getProvinceAndCity( string province, string city )
        {
            return new string[] { province ?? string.Empty, city ?? string.Empty };
        }
    }
}
