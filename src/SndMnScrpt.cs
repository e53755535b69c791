/*
 * Scene buttons. PlayNormal loads the next build index, PlayCalm loads the one after it, and
 * BackMenu loads build index 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SndMnScrpt : MonoBehaviour
{
    public void PlayNormal()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void PlayCalm()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
    }

    public void BackMenu()
    {
        SceneManager.LoadScene(0);
    }
}
