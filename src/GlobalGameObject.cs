/*
 * Keeps a single object alive across scene loads and, on the first run, seeds PlayerPrefs with
 * default lock flags and ammo counts for each level. Awake destroys any later copy at once, so
 * only the first instance reaches Start. Start writes the defaults only when the marker key is
 * absent, so progress saved on later launches is not overwritten by this block.
 */
using UnityEngine;

public class GlobalGameObject : MonoBehaviour
{
    public GlobalGameObject()
    {

    }
    static GlobalGameObject instance = null;

    void Awake()
    {       
        // A copy that arrives with a newly loaded scene is removed immediately. Because it is
        // destroyed before its Start runs, the copy does not repeat the seeding.
        if (instance)
            DestroyImmediate(gameObject);
        else
        {
            DontDestroyOnLoad(gameObject);
            instance = this;
        }

    }

    // Use this for initialization
    void Start()
    {
        // first run settings
        if (!PlayerPrefs.HasKey("settingsDone14"))
        {
            // Only the presence of the marker key gates this block; its stored value is not read
            // anywhere here. For the Locked flags, level 1 gets 0 and levels 2 through 30 get 1.
            PlayerPrefs.SetInt("settingsDone14", 2000);
            PlayerPrefs.SetInt("level1Locked", 0);
            PlayerPrefs.SetInt("level2Locked", 1);
            PlayerPrefs.SetInt("level3Locked", 1);
            PlayerPrefs.SetInt("level4Locked", 1);
            PlayerPrefs.SetInt("level5Locked", 1);
            PlayerPrefs.SetInt("level6Locked", 1);
            PlayerPrefs.SetInt("level7Locked", 1);
            PlayerPrefs.SetInt("level8Locked", 1);
            PlayerPrefs.SetInt("level9Locked", 1);
            PlayerPrefs.SetInt("level10Locked", 1);
            PlayerPrefs.SetInt("level11Locked", 1);
            PlayerPrefs.SetInt("level12Locked", 1);
            PlayerPrefs.SetInt("level13Locked", 1);
            PlayerPrefs.SetInt("level14Locked", 1);
            PlayerPrefs.SetInt("level15Locked", 1);
            PlayerPrefs.SetInt("level16Locked", 1);
            PlayerPrefs.SetInt("level17Locked", 1);
            PlayerPrefs.SetInt("level18Locked", 1);
            PlayerPrefs.SetInt("level19Locked", 1);
            PlayerPrefs.SetInt("level20Locked", 1);
            PlayerPrefs.SetInt("level21Locked", 1);
            PlayerPrefs.SetInt("level22Locked", 1);
            PlayerPrefs.SetInt("level23Locked", 1);
            PlayerPrefs.SetInt("level24Locked", 1);
            PlayerPrefs.SetInt("level25Locked", 1);
            PlayerPrefs.SetInt("level26Locked", 1);
            PlayerPrefs.SetInt("level27Locked", 1);
            PlayerPrefs.SetInt("level28Locked", 1);
            PlayerPrefs.SetInt("level29Locked", 1);
            PlayerPrefs.SetInt("level30Locked", 1);

            // Level 31 is written as 0, the same as level 1, instead of 1 like levels 2 to 30.
            PlayerPrefs.SetInt("level31Locked", 0);

            // Each level gets one fixed ammo count, ranging from 6 for level 1 up to 30 for level
            // 30.
            PlayerPrefs.SetInt("level1Ammo", 6);
            PlayerPrefs.SetInt("level2Ammo", 9);
            PlayerPrefs.SetInt("level3Ammo", 9);
            PlayerPrefs.SetInt("level4Ammo", 15);
            PlayerPrefs.SetInt("level5Ammo", 12);
            PlayerPrefs.SetInt("level6Ammo", 15);
            PlayerPrefs.SetInt("level7Ammo", 12);
            PlayerPrefs.SetInt("level8Ammo", 27);
            PlayerPrefs.SetInt("level9Ammo", 12);
            PlayerPrefs.SetInt("level10Ammo", 27);

            PlayerPrefs.SetInt("level11Ammo", 8);
            PlayerPrefs.SetInt("level12Ammo", 20);
            PlayerPrefs.SetInt("level13Ammo", 26);
            PlayerPrefs.SetInt("level14Ammo", 14);
            PlayerPrefs.SetInt("level15Ammo", 16);

            PlayerPrefs.SetInt("level16Ammo", 18);
            PlayerPrefs.SetInt("level17Ammo", 20);
            PlayerPrefs.SetInt("level18Ammo", 18);
            PlayerPrefs.SetInt("level19Ammo", 26);
            PlayerPrefs.SetInt("level20Ammo", 16);

            PlayerPrefs.SetInt("level21Ammo", 15);
            PlayerPrefs.SetInt("level22Ammo", 14);
            PlayerPrefs.SetInt("level23Ammo", 17);
            PlayerPrefs.SetInt("level24Ammo", 17);
            PlayerPrefs.SetInt("level25Ammo", 13);
           
            PlayerPrefs.SetInt("level26Ammo", 22);
            PlayerPrefs.SetInt("level27Ammo", 13);
            PlayerPrefs.SetInt("level28Ammo", 22);          
            PlayerPrefs.SetInt("level29Ammo", 22);
            PlayerPrefs.SetInt("level30Ammo", 30);

            PlayerPrefs.SetInt("level31Ammo", 10);  

            // Save writes all of these keys to disk now, rather than waiting for the application
            // to quit.
            PlayerPrefs.Save();
        }

        // Awake has already marked this object persistent, so this call repeats that step.
        DontDestroyOnLoad(gameObject);
    }

    void OnDestroy()
    {
        // Only the registered instance clears the static field. Destroying a rejected copy
        // therefore leaves the surviving instance registered.
        if (instance == this)
            instance = null;
    }
}
