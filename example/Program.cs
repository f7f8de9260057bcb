// The engine's part for the console: starts the game in the main menu, turns each typed command
// into the click or key a player gives, runs one frame after it, and prints what the player sees.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

const float frame = 1 / 60f;
Scenes.Build();
SceneManager.LoadScene("MainMenu");
Engine.Frame(frame);
Show();

string line;
while ((line = Console.ReadLine()) != null)
{
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    if (words.Length == 0) continue;
    if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out KeyCode key)) Input.Press(key);
    else if (words[0] == "load" && words.Length == 2) SceneManager.LoadScene(words[1]);
    else Click(words);
    if (!Application.isPlaying) return;
    Engine.Frame(frame);
    Show();
}
Application.Quit();

// Runs the public handler on the live script that has it, as a button's click would.
static void Click(string[] words)
{
    foreach (var script in Object.FindObjectsOfType<MonoBehaviour>())
    {
        var handler = script.GetType().GetMethod(words[0], BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
        var count = handler?.GetParameters().Length;
        if (count == 0 && words.Length == 1 || count == 1 && words.Length == 2 && int.TryParse(words[1], out _))
        {
            handler.Invoke(script, count == 0 ? null : new object[] { int.Parse(words[1]) });
            return;
        }
    }
    Console.WriteLine("Unknown command: " + string.Join(' ', words));
}

static void Show()
{
    Console.WriteLine("Scene: " + SceneManager.GetActiveScene().name);
    var menu = Object.FindObjectOfType<MainMenuUIManager>();
    var panel = menu ? new[] { menu.mainMenu, menu.selectMode, menu.selectLevel }.FirstOrDefault(p => p.activeSelf) : null;
    if (panel) Console.WriteLine("Panel: " + panel.name);
    var popUps = Object.FindObjectOfType<PopUpManager>();
    if (popUps && popUps.popUpCanvas.activeSelf)
        Console.WriteLine("Popup: " + popUps.popUpHeadingText.text + ": " + popUps.popUpMessageText.text);
    if (panel && panel == menu.selectLevel)
        Console.WriteLine("Locked levels: " + string.Join(' ', menu.levelLocks.Select((l, i) => l.activeSelf ? i + 1 : 0).Where(n => n > 0)));
}
