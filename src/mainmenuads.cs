using UnityEngine;
using Heyzap;
/// <summary>
/// Empty.
/// </summary>
public class mainmenuads : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
