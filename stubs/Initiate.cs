// Stand-in for the scene-fade package that the menus call: no screen is drawn here, so the fade is
// left out and the scene is loaded straight away.
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Initiate
{
    public static void Fade(string scene, Color color, float speed)
    {
        SceneManager.LoadScene(scene);
    }
}
