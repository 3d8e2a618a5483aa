/*
 * Stops a spline-moving car while the player is inside this trigger, honking on entry, and resumes
 * it on exit. rotatetyre reads walk and spins the tyres only while it is true.
 */
using UnityEngine;
namespace SWS{
public class avoidtrafic : MonoBehaviour {

	public GameObject horn;
	public GameObject car; 
	public bool walk;
	
	// Use this for initialization
	void Start () {
     walk = true;
	}

	void Update () {

	
	}

	public void stop1()
	{
		walk = false;
		car.GetComponent <splineMove> ().Pause (0f);
		
	}

	
	public void play1()
	{
		car.GetComponent <splineMove> ().Resume ();

		
	}
	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") 
		{
			horn = GameObject.Find("horn");
			horn.gameObject.GetComponent<playhorn>().playhorn1();
				stop1();
		}
		
	}	
	void OnTriggerExit(Collider other)
	{
		if (other.tag == "Player") 
		{
			walk = true;
			play1();
		
		}
		
	}	
	}
}
