/*
 * Spawns a copy of MakePrefeb as a child at this object's position. When DeadTime is positive, the
 * copy is scheduled for destruction DeadTime seconds later and replaced once it is gone.
 */
using UnityEngine;

public class csPrefebMake : MonoBehaviour
{
    public Transform MakePrefeb;
    Transform _MakePrefeb;
    public float DeadTime;
    // Use this for initialization
    void Start()
    {
        _MakePrefeb = (Transform)Instantiate(MakePrefeb, transform.position, Quaternion.identity);
        _MakePrefeb.transform.parent = transform;
    }

    // Update is called once per frame
    void Update()
    {
        if (DeadTime <= 0)
        {
            return;
        }
        if (_MakePrefeb)
        {
            Destroy(_MakePrefeb.gameObject, DeadTime);
        }
        else if (!_MakePrefeb)
        {
            // A destroyed Unity object tests false, which is what brings the code here to spawn
            // the replacement.
            _MakePrefeb = (Transform)Instantiate(MakePrefeb, transform.position, Quaternion.identity);
            _MakePrefeb.transform.parent = transform;
        }
    }
}
