using UnityEngine;

/// <summary>
/// Holds the level's enemy count. The menu buttons and the drop-off point reset it to 0, so the next
/// scene starts its count from zero.
/// </summary>
public class levelndscript : MonoBehaviour {
	public static int totalenemy;
}
