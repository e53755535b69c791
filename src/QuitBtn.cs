/*
 * Provides a button method that quits the application and logs the request.
 */
using UnityEngine;

public class QuitBtn : MonoBehaviour
{
    public void ExitGame()
    {
        Application.Quit();
        Debug.Log("close");
    }
}
