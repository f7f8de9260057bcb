/*
 * On start, shows the rating popup when the active scene is build index 1 and at least five
 * minutes have passed since the stored timestamp. The check is skipped once the player has chosen
 * never.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;

public class RatingManager : MonoBehaviour
{

    void Awake()
    {

    }
    // Use this for initialization
    void Start()
    {
    
        if (PlayerPrefs.GetInt("NeverRate") == 0)
        {
            if (PlayerPrefs.GetInt("GettingFirstInstance") == 0)
            {
                // The first run stores the current time, so the first popup cannot appear until
                // five minutes later.
                PlayerPrefs.SetString("oldDateTime", DateTime.Now.ToString());
                PlayerPrefs.SetInt("GettingFirstInstance", 1);
                PlayerPrefs.Save();                
            }

            // The date round-trips through DateTime.ToString and Convert.ToDateTime, both of which
            // use the current culture.
            DateTime cachedDate = System.Convert.ToDateTime(PlayerPrefs.GetString("oldDateTime"));
            DateTime newDate = DateTime.Now;
            TimeSpan elapsed = newDate - cachedDate;

            if (SceneManager.GetActiveScene().buildIndex == 1 && elapsed.TotalMinutes >= 5)
            {
                GameObject.Find("PopupCanvas").GetComponent<PopUpManager>().showRatingPopup();
                PlayerPrefs.SetString("oldDateTime", newDate.ToString());
            }

        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
