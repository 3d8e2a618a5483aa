using UnityEngine;

/// <summary>
/// Spawns one garagedate copy at a fixed world position when the scene starts.
/// </summary>
public class testinstiate : MonoBehaviour {
	public Transform garagedate;

	// Use this for initialization
	void Start () {

		Instantiate(garagedate,new Vector3(171.2f,172.32f,-0.1875f),Quaternion.Euler(0,0,0));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
