/*
 * Spawns a pipe once at start and then every spawnrate seconds. Each pipe is placed at this
 * object's x and at a random height within heightOffset of its y.
 */
using UnityEngine;

public class h2spawn : MonoBehaviour
{
    public GameObject pipe;
    public float spawnrate = 2;
    private float timer;
    private float heightOffset = 10;

    // Start is called before the first frame update
    void Start()
    {
        SpwnPps();
    }

    // Update is called once per frame
    void Update()
    {
        // On the frame the timer reaches spawnrate it spawns and resets to 0 without adding that
        // frame's time.
        if(timer < spawnrate)
        {
            timer += Time.deltaTime;
        }
        else
        {
            SpwnPps();
            timer = 0;
        }
    }

    private void SpwnPps()
    {
        float lowestPoint = transform.position.y - heightOffset;
        float highestPoint = transform.position.y + heightOffset;

        // With y at 0 and heightOffset at 10, the height is drawn between -10 and 10, and z is
        // fixed at 0.
        Instantiate(pipe, new Vector3(transform.position.x, Random.Range(lowestPoint, highestPoint), 0), transform.rotation);
    }
}
