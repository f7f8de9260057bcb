// Stand-in for the Unity engine's player loop and services (Time, Input, Application, Debug,
// PlayerPrefs): only what the game's scripts and the console host call. Engine.Frame is the
// host's hook that runs one frame; no renderer, sound card or physics runs here.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        // One frame: a scene load that was asked for, then Start for each script not yet started,
        // then Update for the scripts on active objects.
        public static void Frame(float seconds)
        {
            Application.isPlaying = true;
            Time.deltaTime = seconds;
            Time.time += seconds;
            Input.down = Input.pressed;
            Input.pressed = null;
            SceneManager.LoadPending();
            foreach (var c in Scripts()) if (!c.started && c && c.gameObject.activeInHierarchy) { c.started = true; c.Call("Start"); }
            foreach (var c in Scripts()) if (c && c.gameObject.activeInHierarchy) c.Call("Update");
            Input.down = null;
        }

        static Component[] Scripts() => GameObject.live.SelectMany(g => g.components).ToArray();
    }

    public static class Time
    {
        public static float deltaTime, time;
    }

    public enum KeyCode { Escape }

    public static class Input
    {
        internal static KeyCode? pressed, down;

        // The host's hook: the key is down in the next frame.
        public static void Press(KeyCode key) => pressed = key;

        public static bool GetKeyDown(KeyCode key) => down == key;
    }

    public static class Application
    {
        public static bool isPlaying { get; internal set; }

        // As the engine ends: the prefs are written out and every live object is destroyed; the
        // next start reads the prefs back from the file.
        public static void Quit()
        {
            Debug.Log("Application: quit");
            PlayerPrefs.Save();
            PlayerPrefs.values = null;
            foreach (var g in GameObject.live.ToArray()) if (g.transform.parent == null) Object.DestroyImmediate(g);
            Time.time = 0;
            isPlaying = false;
        }

        // There is no browser here.
        public static void OpenURL(string url) => Debug.Log("Application: open " + url);
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    // Kept in PlayerPrefs.txt in the working folder, one "key<TAB>i|s<TAB>value" line each.
    public static class PlayerPrefs
    {
        const string file = "PlayerPrefs.txt";
        internal static Dictionary<string, object> values;

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (var parts in File.ReadAllLines(file).Select(l => l.Split('\t', 3)))
                        values[parts[0]] = parts[1] == "i" ? int.Parse(parts[2]) : parts[2];
                return values;
            }
        }

        public static bool HasKey(string key) => Values.ContainsKey(key);
        public static int GetInt(string key) => Values.TryGetValue(key, out var v) && v is int i ? i : 0;
        public static void SetInt(string key, int value) => Values[key] = value;
        public static string GetString(string key) => Values.TryGetValue(key, out var v) && v is string s ? s : "";
        public static void SetString(string key, string value) => Values[key] = value;

        public static void Save() =>
            File.WriteAllLines(file, Values.Select(p => p.Key + "\t" + (p.Value is int ? "i" : "s") + "\t" + p.Value));
    }
}
