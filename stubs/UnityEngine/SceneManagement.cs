// Stand-in for the Unity engine's scene loading: LoadScene only records the scene asked for, and the
// start loads it once the calling script has returned, as the engine does.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        internal static string EscenaPedida;

        public static void LoadScene(string sNombre)
        {
            EscenaPedida = sNombre;
        }
    }
}
