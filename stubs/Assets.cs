// Stand-ins for assets from other makers: the RCC car controller and camera (fields only: the car physics
// is not rebuilt) and the SWS path mover, which does move its object along the path's waypoints.
using System.Collections;
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public bool useAccelerometerForSteer, steeringWheelControl;
}

public class RCCCarCamera : MonoBehaviour { }

namespace SWS
{
	public class PathManager : MonoBehaviour
	{
		public Transform[] waypoints;
	}

	/// <summary>While enabled and not paused, moves its object along pathContainer's waypoints in a loop.</summary>
	public class splineMove : MonoBehaviour
	{
		const float speed = 5;
		public PathManager pathContainer;
		bool paused;
		int next;

		void Update()
		{
			if (paused || !pathContainer) return;
			var target = pathContainer.waypoints[next].position;
			var way = target - transform.position;
			var step = speed * Time.deltaTime;
			if (way.magnitude > step) transform.position += way * (step / way.magnitude);
			else
			{
				transform.position = target;
				next = (next + 1) % pathContainer.waypoints.Length;
			}
		}

		/// <summary>Stops for the given seconds, or until Resume when they are 0.</summary>
		public void Pause(float seconds)
		{
			paused = true;
			if (seconds > 0) StartCoroutine(ResumeAfter(seconds));
		}

		IEnumerator ResumeAfter(float seconds)
		{
			yield return new WaitForSeconds(seconds);
			Resume();
		}

		public void Resume() => paused = false;
	}
}
