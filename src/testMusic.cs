/*
 * On waking, destroys this object when more than two scenes are loaded at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class testMusic : MonoBehaviour
{
    void Awake()
    {
        GameObject.FindGameObjectsWithTag("menumusic");

        if(SceneManager.sceneCount > 2)
        {
            Destroy(gameObject);
        }
    }
}
