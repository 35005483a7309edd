/*
 * Spins the object about its local Y axis at a random 50 to 60 degrees per second, starting from
 * the rotation it had when enabled.
 */
using UnityEngine;

namespace GistLevelDesignerSample
{
	public class Fan : MonoBehaviour {
		
		Vector3 startAngle;
		float startTime;
		float speed;
		
		void OnEnable () {
			startAngle = gameObject.transform.localRotation.eulerAngles;
			startTime = Time.time;
			speed = 50.0f + Random.value * 10.0f;
		}
		
		
		void Update () {
			gameObject.transform.localRotation = Quaternion.Euler( startAngle.x, startAngle.y - (Time.time - startTime) * speed, startAngle.z );
		}
	}
}
