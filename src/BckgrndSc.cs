/*
 * Spawns a rotated copy of the bckgr prefab at the spawning point's x each time a collider tagged
 * bckgrnd leaves this trigger. Disabling this object destroys one background clone found by name.
 */
using UnityEngine;

public class BckgrndSc : MonoBehaviour
{
    public GameObject bckgr;

    [SerializeField] private GameObject _spawningPoint;
    private Vector3 _rotation;
    int count = 1;
    
    private void OnTriggerExit2D(Collider2D col)
    {
        if(col.tag == "bckgrnd")
        {
            // The spawn runs before count++, so the first exit sees count 1 and takes the
            // 180-degree branch. Later copies alternate.
            SpwnBck();
            count++;
            Debug.Log("bck is exited");
        }
    }

    void OnDisable()
    { Destroy(GameObject.Find("bckgrnd(Clone)")); }

    private void SpwnBck()
    {
        if(count%2 == 0)
        {
            _rotation = new Vector3(bckgr.transform.rotation.x, bckgr.transform.rotation.y, bckgr.transform.rotation.z);
        }
        else
        {
            _rotation = new Vector3(bckgr.transform.rotation.x, bckgr.transform.rotation.y - 180f, bckgr.transform.rotation.z);        
        }
 

        Instantiate(bckgr,new Vector3(_spawningPoint.transform.position.x, 0, 20), Quaternion.Euler(_rotation.x, _rotation.y, _rotation.z));
        
    }

}
