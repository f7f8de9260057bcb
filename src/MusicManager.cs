using UnityEngine;

/// <summary>
/// Background music that starts with the game and goes on across scene loads; like PopUpManager,
/// later copies destroy themselves in Awake.
/// </summary>
public class MusicManager : MonoBehaviour
{
    static MusicManager instance = null;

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
        GetComponent<AudioSource>().Play();
    }

    void OnDestroy()
    {
        if (instance == this)
            instance = null;
    }

    public void resumeMusic()
    {
        if (!GetComponent<AudioSource>().isPlaying)
            GetComponent<AudioSource>().Play();
    }
}
