using UnityEngine;

/// <summary>
/// Holds no logic, so attaching it changes nothing.
/// </summary>
public class csAnimationPlay : MonoBehaviour
{

    // Update is called once per frame
    void Update()
    {

    }
}
