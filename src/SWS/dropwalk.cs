using UnityEngine;

namespace SWS {
	/// <summary>
	/// Turns on this passenger's animation and path movement once drop.drop1 becomes true.
	/// </summary>
	public class dropwalk : MonoBehaviour {
	
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
			if (drop.drop1) {
				this.gameObject.GetComponent<Animator> ().enabled = true;
				this.gameObject.GetComponent<splineMove> ().enabled = true;
			}
			
		}
	}
}
