/*
 * Moves this object left each frame at ms units per second and destroys it once its x passes
 * deadZone.
 */
using UnityEngine;

public class Moveit : MonoBehaviour
{

    public float ms = 15;
    public float deadZone = -30;
    
    void Update()
    {
        // A speed of 4 or less is reset to 5 before the move.
        if(ms > 4f)
        {
            transform.position = transform.position + (Vector3.left * ms * Time.deltaTime);
            
        }
        else
        {
            ms = 5f;
            transform.position = transform.position + (Vector3.left * ms * Time.deltaTime);
        }

        // Past deadZone the object is logged and destroyed.
        if(transform.position.x < deadZone)
        {
            Debug.Log("Deleted");
            Destroy(gameObject);
        }
    }
}
