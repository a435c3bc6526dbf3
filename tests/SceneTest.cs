// What every test starts from: the engine stand-in emptied, with a scene of the test's own loaded.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        SceneManager.LoadScene("Test");
    }

    protected static string Scene => SceneManager.GetActiveScene().name;

    /// <summary>A scene object, active or not, as the scene would hold it.</summary>
    protected static GameObject Obj(string name = "object", bool active = true)
    {
        var go = new GameObject(name);
        go.SetActive(active);
        return go;
    }

    protected static T Make<T>(string name = "object") where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }
}
