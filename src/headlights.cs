using UnityEngine;

/// <summary>
/// Lights start on for levels 2, 5, 6, 9 and 12, and off for the rest. lights() flips them.
/// </summary>
public class headlights : MonoBehaviour {

	/// <summary>
	/// Static, so every headlightmaNAGER follows the same value.
	/// </summary>
	public static bool lightson ;
	

	// Use this for initialization
	void Start () {
	if (sceneManager.level == 2|| sceneManager.level == 5|| sceneManager.level == 6 
			|| sceneManager.level ==9 || sceneManager.level ==12 )
		{
			lightson = true;
		}
		else {
			lightson = false;}

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void lights()
	{
		
		lightson = !lightson ;
		
	}
}
