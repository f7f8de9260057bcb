/*
 * Registers the four build scenes in order, so a scene's position in the list is its build index,
 * each with a method that creates its objects and fills the fields its scripts read.
 * SceneManager.LoadPending runs a layout only after destroying the root objects that were not
 * kept, so kept managers meet freshly laid-out copies of themselves. Build has to run before any
 * LoadScene, which looks names up in this list.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The build's scenes, laid out as their scripts expect. An object's children are laid out before
/// a script whose Awake may destroy the object is added, so that no orphan is left behind.
/// </summary>
public static class Scenes
{
    public static void Build()
    {
        // Each GameTest constructor calls Build again; without the Clear, the list would grow by
        // four entries on every call.
        SceneManager.buildScenes.Clear();
        // The level loader and the levels are not part of this code, so Loading stays empty.
        SceneManager.buildScenes.Add(("Loading", () => { }));
        // Build index 1: RatingManager prompts only here.
        SceneManager.buildScenes.Add(("MainMenu", MainMenu));
        SceneManager.buildScenes.Add(("LevelCompleted", () => SoundAdsAndCanvas().AddComponent<LevelCompleted>()));
        SceneManager.buildScenes.Add(("LevelFailed", () => SoundAdsAndCanvas().AddComponent<LevelFailed>()));
    }

    /// <summary>
    /// With a null parent the object is a root; loads and quits destroy only roots directly, and
    /// children go with them.
    /// </summary>
    static GameObject Make(string name, GameObject parent, bool active = true)
    {
        var g = new GameObject(name);
        g.transform.parent = parent?.transform;
        g.SetActive(active);
        return g;
    }

    static GameObject SoundAdsAndCanvas()
    {
        // The AudioSource is added first so that playSound finds it. The object's name appears in
        // the logged "Sound: SoundManager plays" line that MenuTests counts.
        new GameObject("SoundManager").AddComponent<AudioSource>().gameObject.AddComponent<SoundManager>();
        var ads = new GameObject("AdsInAppManager").AddComponent<AdsInAppManager>();
        ads.moreAppsLink = "https://example.com/more-apps";
        ads.rateUsLink = "https://example.com/rate-us";
        ads.privacyPolicyLink = "https://example.com/privacy-policy";
        return new GameObject("Canvas");
    }

    static void MainMenu()
    {
        new GameObject("GlobalGameObject").AddComponent<GlobalGameObject>();
        new GameObject("MusicManager").AddComponent<AudioSource>().gameObject.AddComponent<MusicManager>();

        var canvas = new GameObject("PopupCanvas");
        var panel = Make("PopUp", canvas, false);
        var heading = Make("Heading", panel).AddComponent<Text>();
        var message = Make("Message", panel).AddComponent<Text>();
        var buttons = new[] { "OK", "QuitYes", "QuitNo", "RateYes", "RateLater", "RateNever" };
        var images = System.Array.ConvertAll(buttons, name => Make(name, panel).AddComponent<Image>());
        // The fields are set after AddComponent, so PopUpManager's Awake sees them empty. Its
        // Start, which Engine.Frame runs after the layout in the same frame, sees them set.
        var popUps = canvas.AddComponent<PopUpManager>();
        popUps.popUpCanvas = panel;
        popUps.popUpHeadingText = heading;
        popUps.popUpMessageText = message;
        popUps.okButton = images[0];
        popUps.appQuitYesButton = images[1];
        popUps.appQuitNoButton = images[2];
        popUps.rateYesButton = images[3];
        popUps.rateLaterButton = images[4];
        popUps.rateNeverButton = images[5];

        new GameObject("RatingManager").AddComponent<RatingManager>();

        var menuCanvas = SoundAdsAndCanvas();
        var menu = menuCanvas.AddComponent<MainMenuUIManager>();
        menu.mainMenu = Make("mainMenu", menuCanvas);
        menu.selectMode = Make("selectMode", menuCanvas, false);
        menu.selectLevel = Make("selectLevel", menuCanvas, false);
        // Levels 1 to 30; no button reads level 31.
        menu.levelObjects = new GameObject[30];
        // Index i holds level i + 1. Each Lock starts shown and each Text hidden, and MenuTests
        // checks that opening the menu hides level 1's lock and shows its text.
        menu.levelLocks = new GameObject[30];
        for (int i = 0; i < menu.levelLocks.Length; i++)
        {
            menu.levelObjects[i] = Make("Level" + (i + 1), menu.selectLevel);
            Make("Text", menu.levelObjects[i], false);
            menu.levelLocks[i] = Make("Lock", menu.levelObjects[i]);
        }
    }
}
