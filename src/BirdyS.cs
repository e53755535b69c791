/*
 * Drives the player. Pressing W while brdAlve sets the body's velocity to straight up at h2flap
 * and plays the wing sound. Any collision, or a y below -13 or above 15, calls GameOver and clears
 * brdAlve.
 */
using UnityEngine;

public class BirdyS : MonoBehaviour
{
    public Rigidbody2D named;
    public float h2flap;
    public LMnicescript logic;
    public bool brdAlve = true;

    [SerializeField] private AudioSource _wingSound;

    // Start is called before the first frame update
    void Start()
    {
        logic = GameObject.FindGameObjectWithTag("Logic").GetComponent<LMnicescript>();
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        logic.GameOver();
        brdAlve = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.W) && brdAlve == true)
        {
            named.velocity = Vector3.up * h2flap;
            _wingSound.Play();
        }
        // These checks run every frame, so GameOver is called again on each frame the bird stays
        // out of range.
        if (transform.position.y < -13)
        {
            logic.GameOver();
            brdAlve = false;
        }
        if (transform.position.y > 15)
        {
            logic.GameOver();
            brdAlve = false;
        }
    }
}
