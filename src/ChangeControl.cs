/*
 * Toggles the car's steering between on-screen left and right buttons and steering-wheel control,
 * keeping the accelerometer off in both modes and tracking the mode in a static field.
 */
using UnityEngine;

public class ChangeControl : MonoBehaviour
{
    /// <summary>
    /// 1 means the buttons are showing, 0 means the wheel is active; any other value makes the
    /// toggle do nothing.
    /// </summary>
    public static int ChangeControll = 1;
    public GameObject RedCar;
    public GameObject Right, Left;

    void Start()
    {
    }

   
    void Update()
    {
      
    }

    public void StearingOnOff()
    {
        if (ChangeControll == 0)
        {
            Right.SetActive(true);
            Left.SetActive(true);
            RedCar.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            RedCar.GetComponent<RCCCarControllerV2>().steeringWheelControl = false;
            ChangeControll = 1;
        }
        else if (ChangeControll == 1)
        {
            Right.SetActive(false);
            Left.SetActive(false);
            RedCar.GetComponent<RCCCarControllerV2>().useAccelerometerForSteer = false;
            RedCar.GetComponent<RCCCarControllerV2>().steeringWheelControl = true;
            ChangeControll = 0;
        }

    }
}
