using UnityEngine;

/// <summary>
/// Mirrors headlights.lightson onto this object's Light every frame.
/// </summary>
public class headlightmaNAGER : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (headlights.lightson == true) {
			gameObject.GetComponent<Light>().enabled = true;
		}
		else {
			gameObject.GetComponent<Light>().enabled = false;	
		}
	}
}
