/*
 * Flips a private flag and looks up the bus-tagged object. drop calls hidesteering.
 */
using UnityEngine;

public class changecontrol : MonoBehaviour {
	public GameObject player1;
	private bool b;
	void Start () {
	
	}
	
	void Update () {
	
	
		}

	public void changeControl1()
	{

		player1 = GameObject.FindGameObjectWithTag ("bus");
		b = !b;
	if (b) {return;}
	}

	public void hidesteering()
	{
	}
}
