/*
 * Static race flag, cleared on Start, set by race and cleared by brake.
 */
using UnityEngine;

public class dragable : MonoBehaviour {
	public static bool racevar;

	void Start () {
		racevar = false;
	}

	void Update () {
	
	}
	public void race()
	{
		racevar = true;
	}
	public void brake()
	{
		racevar = false;
	}
}
