/*
 * A passenger that stays still until the static pickup.pick flag turns true. It then enables its
 * Animator and splineMove and sets "pick". It is destroyed when it touches a "ride"-tagged
 * collider.
 */
using UnityEngine;

namespace SWS{
public class passangerwalk : MonoBehaviour {
		
        public  Animator anim;

	
		void Start () {
		// Clears the static flag, which otherwise keeps its value from an earlier scene.
		pickup.pick = false;

			StartCoroutine (chosepath ());
			anim = this.gameObject.GetComponent<Animator>();
			
		}
		
		// Update is called once per frame
		void Update () {
		
			if (pickup.pick) {
				
		 		this.gameObject.GetComponent<Animator> ().enabled = true;
				this.gameObject.GetComponent<splineMove> ().enabled = true;
			anim.SetBool("pick" , true);
				
			}
		
		}


		System.Collections.IEnumerator chosepath()
		{

			yield return new WaitForSeconds (0.2f);
			this.gameObject.GetComponent<splineMove>().pathContainer = FindObjectOfType(typeof(PathManager)) as PathManager;

		
		}

		void OnTriggerEnter(Collider other)
		{if(other.tag == "ride")
			{
				Destroy(this.gameObject);

			}
		}

	
	}
}
