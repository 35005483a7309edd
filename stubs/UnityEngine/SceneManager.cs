// A plain stand-in for the Unity engine, which isn't available here: loading scenes.
namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    // the scene is loaded at the end of the frame
    public static void LoadScene(string sceneName)
    {
        if (Engine.scenes.ContainsKey(sceneName))
        {
            Engine.nextScene = sceneName;
        }
        else
        {
            Debug.Log($"Scene '{sceneName}' can't be loaded: it isn't in the build settings");
        }
    }
}
