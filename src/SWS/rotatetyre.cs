using UnityEngine;
namespace SWS {
	/// <summary>
	/// Spins 10 degrees a frame around the local x axis while the car's walk flag is true, so the
	/// speed depends on frame rate.
	/// </summary>
	public class rotatetyre : MonoBehaviour {
		public GameObject mycar;
		// Use this for initialization
		void Start () {
		
		}
		
		// Update is called once per frame
		void Update () {
		

				if(mycar.GetComponent<avoidtrafic>().walk == true)
		{
					transform.Rotate(Vector3.right*10);
				}

			
					
		}
	}
}
