/*
 * Handles a failed level. Start resumes music and shows an interstitial ad. The buttons fade to
 * the main menu, reload the current level through the Loading scene, or open the more-apps page.
 */
using UnityEngine;

public class LevelFailed : MonoBehaviour {

	// Use this for initialization
	void Start () {
        GameObject.Find("MusicManager").GetComponent<MusicManager>().resumeMusic();
        FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
    }
	
    public void mainMenuClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        Initiate.Fade("MainMenu", Color.black, 4f);
        FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
    }

    public void moreAppsClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        FindObjectOfType<AdsInAppManager>().showMoreApps();
    }

    public void replayClicked()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        // levelSelected is left unchanged here, so the Loading scene restarts the level that was
        // just failed.
        Initiate.Fade("Loading", Color.black, 4f);
    }

}
