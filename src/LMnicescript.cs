/*
 * Keeps the score and the scene controls. AddScore increments the score and shows it, GameOver
 * shows the game-over screen, and the remaining methods reload this scene or load build index 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LMnicescript : MonoBehaviour
{
    public int PlayerScore;
    public Text scoreText;
    public GameObject gameOverScreen;

    private void Awake()
    {
        // Removes one leftover background clone when the logic object wakes.
        if(GameObject.Find("bckgrnd(Clone)") != null)
        {
            Destroy(GameObject.Find("bckgrnd(Clone)"));
        }
    }

    public void AddScore()
    {
        PlayerScore++;
        scoreText.text = PlayerScore.ToString();
    }

    public void restartGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    public void BackMenu()
    {
        SceneManager.LoadScene(1);
    }

    public void GameOver()
    {
        gameOverScreen.SetActive(true);
    }
}
