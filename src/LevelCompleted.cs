/*
 * Closes a completed level by recording progress in PlayerPrefs and routing the player onward.
 * Start resumes music, unlocks the level after the one just played and shows an interstitial ad.
 * The button handlers then fade to the main menu, reload the same level or load the next one.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelCompleted : MonoBehaviour {

	int levelCleared;
	// Use this for initialization
	void Start () {
        GameObject.Find("MusicManager").GetComponent<MusicManager>().resumeMusic();
        

		// levelSelected holds the level just played. Adding one and writing 0 to its lock key
		// unlocks the next level: after level 4, "level5Locked" becomes 0.
		levelCleared = PlayerPrefs.GetInt ("levelSelected");
		levelCleared++;
		PlayerPrefs.SetInt ("level" + levelCleared + "Locked", 0);
		PlayerPrefs.Save ();
        FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
    }

    public void mainMenuClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        Initiate.Fade("MainMenu", Color.black, 4f);
        FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
    }

    public void replayClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        Initiate.Fade("Loading", Color.black, 4f);
    }

    public void moreAppsClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        FindObjectOfType<AdsInAppManager>().showMoreApps();
    }

    public void nextMissionClicked()
    {
		// Clearing level 30 leaves levelCleared at 31. The clamp sends the player back into level
		// 30 instead of selecting a level past the last one.
		if (levelCleared > 30) {

			levelCleared = 30;

		} 
			GameObject.Find ("SoundManager").GetComponent<SoundManager> ().playSound ();
			PlayerPrefs.SetInt ("levelSelected", levelCleared);
			PlayerPrefs.Save ();
			Initiate.Fade ("Loading", Color.black, 4f);
		}
	
}
