using System.IO;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// The engine's state is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads a scene through the host's own builders on a save of the test's own, and plays it with
/// the host's commands.
/// </summary>
public static class Game
{
    static readonly string prefsFile = Path.Combine(Path.GetTempPath(), "tower-defence-tests.prefs");
    static StringWriter output;

    public static void Start(string scene, params (string key, object value)[] save)
    {
        Engine.Reset();
        Billing.Store.SetTestAnswer(false);
        Advertisement.testResult = ShowResult.Finished;
        File.Delete(prefsFile);
        PlayerPrefs.path = prefsFile;
        foreach (var (key, value) in save)
        {
            if (value is int i) PlayerPrefs.SetInt(key, i);
            else if (value is float f) PlayerPrefs.SetFloat(key, f);
            else PlayerPrefs.SetString(key, (string)value);
        }
        output = new StringWriter();
        Engine.Out = output;
        Scenes.Install();
        Engine.LoadScene(scene);
        Engine.Frame();
    }

    public static void Play(params string[] commands)
    {
        foreach (var command in commands) Player.Do(command);
    }

    /// <summary>What the game has printed since the scene was loaded, and clears it.</summary>
    public static string Printed()
    {
        var text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    public static GameObject Obj(string name) => Engine.FindInScene(name);

    public static T Get<T>(string name) where T : Component => (T)Engine.FindComponent(typeof(T), Obj(name));

    public static string Text(string name) => Get<UnityEngine.UI.Text>(name).text;

    public static bool Active(string name) => Obj(name).activeInHierarchy;
}
