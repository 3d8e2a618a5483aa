using UnityEngine;
using Heyzap;
/// <summary>
/// Empty.
/// </summary>
public class Panelads : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
