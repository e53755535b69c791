/*
 * Button methods that load the next scene by build index or quit the application, each logging a
 * message.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class playgamebtn : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        Debug.Log("good");
    }

    public void ExitGame()
    {
        Application.Quit();
        Debug.Log("close");
    }

}
