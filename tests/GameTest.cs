using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;
using Object = UnityEngine.Object;

// The engine stand-in holds static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins from a fresh start: the last game quit, its prefs file removed, the log
/// captured.
/// </summary>
public abstract class GameTest
{
    protected readonly StringWriter log = new StringWriter();

    protected GameTest()
    {
        Application.Quit();
        File.Delete("PlayerPrefs.txt");
        Console.SetOut(log);
        Scenes.Build();
    }

    protected static void Open(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame(0.1f);
    }

    protected static T Find<T>() where T : Object => Object.FindObjectOfType<T>();

    protected static string Scene => SceneManager.GetActiveScene().name;

    protected int Count(string line) => log.ToString().Split(line).Length - 1;
}
