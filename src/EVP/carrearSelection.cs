/*
 * Menu for choosing a mode. At start it finds the "animcan" object and hides it. Each mode button
 * sets the static managelevel.free flag and then loads selection_scene.
 */
using UnityEngine;

namespace EVP {
	public class carrearSelection : MonoBehaviour {
		public GameObject animatedcam;
		void Start () {
			animatedcam = GameObject.Find ("animcan");
			animatedcam.SetActive (false);
		}

		void Update () {

		}

		public void freemode()
		{
			managelevel.free = true;
			Application.LoadLevel ("selection_scene");
		}

		public void carrearmode()
		{
			managelevel.free = false;

			Application.LoadLevel ("selection_scene");
		}
	}
}
