/*
 * Runs the main menu, which moves through three panels: main menu, mode select and level select.
 * Each button switches panels by toggling their active state, and most of them also play a click
 * sound and show an interstitial ad. Level locks are stored in PlayerPrefs as "level{n}Locked"
 * keys. Start reads them once to mark locked levels, and LevelSelected reads them again when a
 * level is clicked. An unlocked choice is saved as levelSelected and loads through the Loading
 * scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuUIManager : MonoBehaviour {
    
    [Header("Canvas Objects")]
    public GameObject mainMenu;
    public GameObject selectMode;
    public GameObject selectLevel;

    [Header("Select Level Variables")]
    public GameObject[] levelObjects;
    public GameObject[] levelLocks;

    int counter;
	// Use this for initialization
	void Start () {

        CheckLevelLock();
        

	}
	
	// Update is called once per frame
	void Update () {

        // The Escape key only raises the quit popup while the main menu panel is showing; on the
        // mode and level panels it does nothing.
        if (mainMenu.activeInHierarchy && Input.GetKeyDown(KeyCode.Escape)) {

            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().displayApplicationQuitPopup();
            FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
        }
       
	}


	public void PlayPressed()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        mainMenu.SetActive(false);
        selectMode.SetActive(true);
    }

    public void LevelBtnPressed()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        selectMode.SetActive(false);
        selectLevel.SetActive(true);
        FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
    }

    public void MoreGamesPressed()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        FindObjectOfType<AdsInAppManager>().showMoreApps();

    }
    public void RateUsPressed()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        FindObjectOfType<AdsInAppManager>().showRateUs();

    }

    public void PrivacyPolicyPressed()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();
        FindObjectOfType<AdsInAppManager>().PrivacyPolicyButtonPressed();
    }

    public void LevelSelected(int num)
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();


        
        // GetInt returns 0 for a missing key, so a level with no stored lock value counts as
        // unlocked and can be played.
        if (PlayerPrefs.GetInt("level" + num + "Locked") == 0)
        {
            PlayerPrefs.SetInt("levelSelected", num);
            PlayerPrefs.Save();
            Initiate.Fade("Loading", Color.black, 4f);
        }
        else {
            // The popup is looked up on each line. Its heading and message are overwritten after
            // it is shown, so this locked-level text replaces whatever the popup held before.
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().DisplayPopUp();
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpHeadingText.text = "Sorry";
            GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().popUpMessageText.text = "This level is locked. Please complete previous levels to unlock this level";
            FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
        }


    }

    public void SelectLevelBackPressed()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

        selectLevel.SetActive(false);
        selectMode.SetActive(true);
        FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
    }

    public void SelectModeBackPressed()
    {
        GameObject.Find("SoundManager").GetComponent<SoundManager>().playSound();

        selectMode.SetActive(false);
        mainMenu.SetActive(true);
        FindObjectOfType<AdsInAppManager>().ShowIntersitialAds();
    }


    void CheckLevelLock()
    {
      
        // Array index i stands for level i + 1, so levelLocks[0] is level 1. levelObjects is read
        // with the same index, so it needs at least as many entries as levelLocks.
        for (int i = 0; i < levelLocks.Length; i++)
        {
            // Only a stored value of 1 shows the lock. Any other value, including the 0 returned
            // for a missing key, shows the level as open, which matches the check in
            // LevelSelected.
            if (PlayerPrefs.GetInt("level" + (i + 1) + "Locked") == 1)
            {
                levelLocks[i].SetActive(true);
            }
            else {
                levelLocks[i].SetActive(false);
               // Unlocked levels show their "Text" child. Locked levels never switch it, so it
               // keeps the state set in the scene.
               levelObjects[i].transform.Find("Text").gameObject.SetActive(true);
            }
        }
    }
}
