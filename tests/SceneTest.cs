using UnityEngine;
using Xunit;

// The engine stand-in is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty scene, empty PlayerPrefs and a running clock, and opens the example's scenes.
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        Input.touches = new Touch[0];
    }

    // Builds the scene as the example does and plays its first frame.
    protected static void Open(string scene)
    {
        Application.LoadLevel(scene);
        Scenes.Build(scene);
        Play(1);
    }

    protected static void Play(int frames)
    {
        for (int i = 0; i < frames; i++) Engine.Frame();
    }

    protected static T Get<T>(string objectName) where T : Component
    {
        return (T)GameObject.Find(objectName).GetComponent(typeof(T));
    }

    protected static Transform Place(string objectName)
    {
        return GameObject.Find(objectName).transform;
    }

    protected static bool Drawn(string text)
    {
        return GUI.drawn.Exists(d => d.text == text);
    }
}
