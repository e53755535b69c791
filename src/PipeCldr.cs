using UnityEngine;

public class PipeCldr : MonoBehaviour
{
    public LMnicescript lgc;
    // Start is called before the first frame update
    void Start()
    {
        lgc = GameObject.FindGameObjectWithTag("Logic").GetComponent<LMnicescript>();
    }

    /// <summary>
    /// Any collider entering this trigger adds one point.
    /// </summary>
    void OnTriggerEnter2D (Collider2D collision)
    {
        lgc.AddScore();
    }
}
