/*
 * Start screen for the car. Shortly after load it mutes audio and hides RCCCanvas. start1 unmutes,
 * plays the clip, restores the canvas and removes this object.
 */
using UnityEngine;
using System.Collections;

public class carstart : MonoBehaviour {
	public GameObject rcccanvas;

	public AudioClip impact;
	public AudioSource audio;
	void Start () {
		rcccanvas = GameObject.Find ("RCCCanvas");
		StartCoroutine (disablecanvas ());
		
	}

	void Update () {
	
	}

	IEnumerator disablecanvas()
	{

			yield return new WaitForSeconds (0.16f);
			AudioListener.volume = 0;
			rcccanvas.SetActive (false);

	}

	public void start1()
	{
		
		StartCoroutine (startcar ());
			}

		
	 

	public IEnumerator startcar()
	{
		AudioListener.volume = 1;
		audio.PlayOneShot (impact, 0.7f);
		// Scaled to zero instead of deactivated, because deactivating would stop this coroutine
		// before its wait ends.
		this.gameObject.transform.localScale =new Vector3(0f,0f,0f);
		yield return new WaitForSeconds (0.5f);
		rcccanvas.SetActive (true);
	    this.gameObject.SetActive (false);
		
	}	
	
}
