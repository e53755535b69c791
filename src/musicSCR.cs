/*
 * Keeps a single music object across scene loads. A newcomer that finds another music-tagged
 * object destroys itself, and the methods below pause or remove the music.
 */
using UnityEngine;
using UnityEngine.Audio;

public class musicSCR : MonoBehaviour
{
    [SerializeField] private AudioSource _as;
    private void Awake()
    {
        if(GameObject.FindGameObjectsWithTag("music").Length > 1)
        {
            Destroy(gameObject);
        }

        DontDestroyOnLoad(gameObject);
    }

    public void PauseBGM()
    {
        _as.Pause();
    }

    public void DestroyBGM()
    {
        Destroy(gameObject);
    }
}
