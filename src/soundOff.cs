using UnityEngine;

/// <summary>
/// Disables the RCC car controller on this object at start.
/// </summary>
public class soundOff : MonoBehaviour {
	// Use this for initialization
	void Start () {

		this.gameObject.GetComponent<RCCCarControllerV2> ().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
