/*
 * Fades a light out: once Delay seconds pass it loses Down units per second, clamped at zero, so
 * with Delay 0.5, Down 1 and intensity 2 it reaches zero after about 2.5 seconds.
 */
using UnityEngine;

public class csLightIntancityControl : MonoBehaviour
{

    public Light _light;
    public float Delay = 0.5f;
    public float Down = 1;
    float _time;

    void Update()
    {
        _time += Time.deltaTime;

        if (_time > Delay)
        {
            if (_light.intensity > 0)
            {
                _light.intensity -= Time.deltaTime * Down;
            }

            if (_light.intensity <= 0)
            {
                _light.intensity = 0;
            }
        }
    }

}
