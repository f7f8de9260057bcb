using UnityEngine;

/// <summary>
/// Plays the button click on the AudioSource of its object, which the menus find by the name
/// "SoundManager".
/// </summary>
public class SoundManager : MonoBehaviour {

    public void playSound()
    {
        GetComponent<AudioSource>().Play();
    }
}
