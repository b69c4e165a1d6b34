// Stand-in for UnityEngine.SceneManagement (headless engine stand-in; see README). The game has its own
// IxlaRio.SceneManager, so no SceneManager is declared here; scenes change through Application.LoadLevel.
namespace UnityEngine.SceneManagement
{
    // 只为 using 能编译
    internal static class SceneManagementNamespace
    {
    }
}
