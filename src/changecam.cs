/*
 * Toggles between two cameras. orbit starts false, so the first changecam1 call switches to
 * orbitcam and the next switches back to rcccam.
 */
using UnityEngine;

public class changecam : MonoBehaviour {
	public GameObject rcccam;
	public GameObject orbitcam;
	private bool orbit;
	void Start () {
		orbit = false;
	}

	void Update () {

	}

	public void changecam1(){
		
		orbit = !orbit;

		if (orbit) {
			orbitcam.SetActive(true);
			rcccam.SetActive(false);
			
			
		} else {
			orbitcam.SetActive (false);
			rcccam.SetActive(true);
			
			

		} 
	}
}
