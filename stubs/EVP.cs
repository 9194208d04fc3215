// Stand-in for the EVP vehicle-physics asset: the values the game's scripts set and read are held
// here, and no physics is done.
using UnityEngine;

namespace EVP
{
	public class VehicleController : MonoBehaviour
	{
		public float throttleInput, brakeInput, handbrakeInput, steerInput;
		public Rigidbody cachedRigidbody { get { return GetComponent<Rigidbody> (); } }
	}

	public class VehicleStandardInput : MonoBehaviour
	{
		public VehicleController target;
	}

	public class VehicleCameraController : MonoBehaviour
	{
		public enum Mode { SmoothFollow, Fixed }

		[System.Serializable]
		public class SmoothFollowSettings { public float viewHeightRatio = 0.5f; }

		public Transform target;
		public Transform targetFixedPosition;
		public Mode mode = Mode.SmoothFollow;
		public SmoothFollowSettings smoothFollowSettings = new SmoothFollowSettings ();
	}
}
