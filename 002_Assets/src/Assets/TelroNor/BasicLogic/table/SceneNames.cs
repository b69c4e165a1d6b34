/*
 * Holds scene name constants, so scene loads refer to one shared string.
 */
namespace TelroNor
{
    // 场景名
    public class SceneNames
    {
        public const string MainScen_ugui = "MainScen_ugui";
    }
}
