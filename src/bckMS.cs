using UnityEngine;

public class bckMS : MonoBehaviour
{
    public float ms;
    public float deadzone = -19;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Moves left at ms units per second, independent of frame rate.
        transform.position = transform.position + (Vector3.left * ms  * Time.deltaTime);

        if(transform.position.x < deadzone)
        {
            Destroy(gameObject);
        }
    }
}
