using UnityEngine;

/// <summary>
/// Holds the mode picked in the mode menu across the load of "selection_scene": true for free mode,
/// false for career mode.
/// </summary>
public class managelevel : MonoBehaviour {
	public static bool free;
}
