using UnityEngine;

/// <summary>
/// Shows green and hides red when the player enters.
/// </summary>
public class openbarrier : MonoBehaviour {
	public GameObject red; 
	public GameObject green;

	// Use this for initialization
	void Start () {
		// Unparents at start, so the barrier stays put if its parent moves.
		transform.SetParent (null); 
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Player") 
		{
			green.SetActive(true);
			red.SetActive(false);
		}
		
	}
}
