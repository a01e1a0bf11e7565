// Stand-in for Unity's scenes: the host registers their layouts and runs the frames.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<GameObject> scene = new();
    public static Dictionary<string, System.Action> layouts = new();

    public static void LoadScene(string sceneName)
    {
        scene.Clear();
        layouts[sceneName]();
        scene.ToList().ForEach(g => g.SendMessage("Start"));
    }

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        // Unity runs FixedUpdate on its own fixed step, not once per frame.
        scene.ToList().ForEach(g => g.SendMessage("FixedUpdate"));
        scene.ToList().ForEach(g => g.SendMessage("Update"));
    }
}
