// The Unity stand-in of UnityEngine.cs, continued: UI, Audio and scenes.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public bool enabled = true;
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer
    {
        public Dictionary<string, float> exposed = new();
        public bool GetFloat(string name, out float value) => exposed.TryGetValue(name, out value);
        public void SetFloat(string name, float value) => exposed[name] = value;
    }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name, int buildIndex);

    public static class SceneManager
    {
        // Set by the start: the scenes' names in build order, and what builds a scene's objects.
        public static string[] names;
        public static Action<int> build;
        static Scene active;

        public static Scene GetActiveScene() => active;
        public static void LoadScene(string sceneName) => LoadScene(Array.IndexOf(names, sceneName));

        public static void LoadScene(int sceneBuildIndex)
        {
            active = new Scene(names[sceneBuildIndex], sceneBuildIndex);
            Engine.objects.Clear();
            build(sceneBuildIndex);
            Engine.Send("Start");
        }
    }
}
