/*
 * A persistent singleton that drives one shared popup canvas in three modes: a plain message with
 * an OK button, a quit confirmation, and a rating request. Each display method turns off the
 * buttons that belong to the other modes before it shows the canvas, so only one button set is
 * visible at a time. The button handlers hide the canvas. The never option also stores a NeverRate
 * flag, which RatingManager reads on start.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PopUpManager : MonoBehaviour
{
    public GameObject popUpCanvas;
    public Text popUpHeadingText;
    public Text popUpMessageText;
    public Image okButton;
    public Image appQuitYesButton;
    public Image appQuitNoButton;
    public Image rateYesButton;
    public Image rateLaterButton;
    public Image rateNeverButton;

    /// <summary>
    /// This uses the same first-wins pattern as GlobalGameObject, so later copies destroy
    /// themselves in Awake.
    /// </summary>
    static PopUpManager instance = null;
    // Use this for initialization
    void Awake()
    {
        if (instance)
            DestroyImmediate(gameObject);
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }
    }
    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    /// <summary>
    /// The heading and message texts are left unchanged, so whatever a previous popup or caller set
    /// stays on screen.
    /// </summary>
    public void DisplayPopUp()
    {
        appQuitNoButton.gameObject.SetActive(false);
        appQuitYesButton.gameObject.SetActive(false);
        rateYesButton.gameObject.SetActive(false);
        rateLaterButton.gameObject.SetActive(false);
        rateNeverButton.gameObject.SetActive(false);
        okButton.gameObject.SetActive(true);
        popUpCanvas.gameObject.SetActive(true);      
    }

    public void OKPressed()
    {
        popUpCanvas.gameObject.SetActive(false);
    }


    /// <summary>
    /// The heading and message are overwritten here, and they stay that way for any later
    /// DisplayPopUp call.
    /// </summary>
    public void displayApplicationQuitPopup()
    {
        appQuitNoButton.gameObject.SetActive(true);
        appQuitYesButton.gameObject.SetActive(true);
        okButton.gameObject.SetActive(false);
        rateYesButton.gameObject.SetActive(false);
        rateLaterButton.gameObject.SetActive(false);
        rateNeverButton.gameObject.SetActive(false);
        popUpHeadingText.text = "Alert";
        popUpMessageText.text = "Are you sure you want to quit this game?";
        popUpCanvas.gameObject.SetActive(true);
    }

    /// <summary>
    /// When running in the editor, Application.Quit has no effect.
    /// </summary>
    public void quitGame()
    {
        Application.Quit();
    }


    /// <summary>
    /// This only shows the canvas. Hiding it is left to the rating button handlers.
    /// </summary>
    public void showRatingPopup()
    {
        rateYesButton.gameObject.SetActive(true);
        rateLaterButton.gameObject.SetActive(true);
        rateNeverButton.gameObject.SetActive(true);
        appQuitNoButton.gameObject.SetActive(false);
        appQuitYesButton.gameObject.SetActive(false);
        okButton.gameObject.SetActive(false);
        popUpHeadingText.text = "RATE THIS GAME";
        popUpMessageText.text = "How do you like this game? Help others by rating it on the AppStore";
        popUpCanvas.gameObject.SetActive(true);
    }
    public void RatingYesPressed()
    {
        popUpCanvas.gameObject.SetActive(false);
    }
    /// <summary>
    /// Stores 1 and saves immediately, which makes RatingManager skip its whole check on every
    /// later start.
    /// </summary>
    public void RatingNeverPressed()
    {    
        PlayerPrefs.SetInt("NeverRate", 1);
        PlayerPrefs.Save();
        popUpCanvas.gameObject.SetActive(false);
    }
}
