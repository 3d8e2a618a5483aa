/*
 * Pickup point. Entering it plays a sound and a cutscene camera, freezes the bus, and sets the
 * static pick flag that passangerwalk watches. After 15.3 s it swaps the empty bus interior for
 * the one with passengers.
 */
using UnityEngine;
using System.Collections;

public class pickup : MonoBehaviour {
	public AudioClip impact;
	public AudioSource audio;
	public static bool pick;
	public GameObject animatedcam;
	public GameObject fade;
	public GameObject camchange;
	public GameObject sprite;
	public GameObject p;
	public GameObject interiorempty;
	public GameObject interiorpassnger;
	void Start () {
		camchange = GameObject.Find ("camchange");
		p = GameObject.FindGameObjectWithTag ("bus");
		animatedcam = GameObject.Find ("animcan");
		animatedcam.SetActive (false);
		StartCoroutine (interiorget ());

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Player") {
		sprite.SetActive(false);
			audio.PlayOneShot (impact, 1.2f);
			animatedcam.SetActive (true);
			StartCoroutine (camswitch ());
			
		}
		
	}

	IEnumerator interiorget ()
	{
		// Runs after 0.16 s. Both tagged interiors must be active at this point, because
		// FindGameObjectWithTag skips inactive objects.
		yield return new WaitForSeconds (0.16f);
	
			interiorempty  = GameObject.FindGameObjectWithTag ("Empty");
			interiorpassnger = GameObject.FindGameObjectWithTag ("passengerinterior");
			interiorempty .SetActive (true);
			interiorpassnger.SetActive (false);
		
	}

	IEnumerator camswitch ()
	{
		// The camera-change control is hidden for the cutscene and restored at its end.
		camchange.SetActive (false);
		yield return new WaitForSeconds (1f);
		p.GetComponent<Rigidbody>().isKinematic = true;
		
		pick= true;
		
		// Two 7 s waits, then 0.3 s after the fade: 1 + 14 + 0.3 = 15.3 s in all.
		yield return new WaitForSeconds (7);
		yield return new WaitForSeconds (7);
		fade.SetActive (true);
		yield return new WaitForSeconds (0.3f);
		p.GetComponent<Rigidbody> ().isKinematic = false;
		animatedcam.SetActive (false);
		interiorempty.SetActive (false);
		interiorpassnger.SetActive (true);
		camchange.SetActive (true);
		
		this.gameObject.SetActive (false);
	}
	
}
