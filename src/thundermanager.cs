using UnityEngine;
using System.Collections;

/// <summary>
/// Turns on snow for levels 1, 4 and 11. Turns on rain and a repeating thunder flash for levels 5,
/// 6 and 12.
/// </summary>
public class thundermanager : MonoBehaviour {
	public AudioClip thundersound;
	public AudioClip thunder2;
	public AudioSource audio;
	public GameObject rain;
	public GameObject Snow;

	void Start () {

		if (sceneManager.level == 1 || sceneManager.level == 4 || sceneManager.level == 11) {
			Snow.SetActive(true);
		} else {
			Snow.SetActive(false);

		}
		if (sceneManager.level == 5 || sceneManager.level == 6 || sceneManager.level == 12) {

			gameObject.SetActive(true);
			rain.SetActive(true);
		// Scale 0 hides the flash while the object stays active, so the coroutine keeps running.
		gameObject.transform.localScale =new Vector3(0f,0f,0f);
		StartCoroutine (thunderstrom ());
		} 
		else {
			// Deactivating this object means no thunder coroutine runs on other levels.
			gameObject.SetActive(false);
			rain.SetActive(false);
		}

	}

	void Update () {
	
	}
	/// <summary>
	/// Runs forever. Each cycle waits interval seconds hidden and interval seconds visible, with
	/// interval between 2 and 3.9. For example, interval = 3 gives a 6-second cycle. clip is 0 or 1
	/// and picks one of the two thunder clips.
	/// </summary>
	IEnumerator thunderstrom()
	{
	
		
			while (true) {
				Debug.Log("coroutine called");
				float interval = Random.Range (2f, 3.9f);
				int clip = Random.Range (0, 2);
				yield return new WaitForSeconds (interval);
				this.gameObject.transform.localScale = new Vector3 (0f, 0f, 0f);
				yield return new WaitForSeconds (interval);
				this.gameObject.transform.localScale = new Vector3 (1f, 1f, 1f);
				if (clip == 0) {
					audio.PlayOneShot (thundersound, 0.7f);
				} else {
					audio.PlayOneShot (thunder2, 0.7f);
				}

			}

	}
}
