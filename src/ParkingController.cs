/*
 * Acts as a parking spot trigger. A character entering it ends the level on the last task and
 * otherwise flashes the blink panel. A van that stays almost still within 3 units and lines up
 * either way round shows the parking bar and destroys the spot, so it fires only once.
 */
using UnityEngine;

public class ParkingController : MonoBehaviour {
	float angleRange = 20f;
	float maxDistance = 3f;
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == GameConstants.TAG_CHARACTER) {
			if (GameController.instance.m_levelController.m_level.isLastTask) {
				GameController.instance.m_levelController.levelCompleteWaitTime = 0;
				GameController.instance.m_levelController.ChangeTask();
			}
			else
				LevelsUIManager.instance.EnableBlinkPanel ();
		}
	}

	public void OnTriggerStay(Collider other){
		if (other.gameObject.tag == GameConstants.TAG_VAN) {

				if (other.gameObject.GetComponent<EVP.VehicleController> ().cachedRigidbody.velocity.sqrMagnitude < 0.05f) {
					float distance = Vector3.Distance (transform.position, other.transform.position);
					// The +90 offset and its 180-degree opposite let the van count as lined up
					// facing either way.
					float angle = GetRotation_0_360 (other.transform.eulerAngles.y + 90);
					float otherAngle = GetRotation_0_360 (angle - 180f);
					float minAngle = GetRotation_0_360 (transform.eulerAngles.y - angleRange);
					float maxAngle = GetRotation_0_360 (transform.eulerAngles.y + angleRange);
					if (distance <= maxDistance) {
						// When the window wraps past 0, the last group shifts the bounds by 360.
						// For example, yaw 10 gives min 350 and max 30, and an angle of 5 still
						// passes.
						if ((angle < maxAngle && angle > minAngle) ||
						   (otherAngle < maxAngle && otherAngle > minAngle) ||
						   ((minAngle > maxAngle) &&
						                ((angle < maxAngle + 360f && angle > minAngle) || (otherAngle < maxAngle + 360f && otherAngle > minAngle) ||
						                 (angle < maxAngle && angle > minAngle - 360f) || (otherAngle < maxAngle && otherAngle > minAngle - 360f)))) {
						
							LevelsUIManager.instance.ShowParkingBar(true);
							LevelsUIManager.instance.ParkingBar.GetComponent<ParkingBarLoaded> ().enabled = true;
							Debug.Log("IIIIII:" + this);

							Destroy (gameObject);
						}
					}
				}
		}
	}

	float GetRotation_0_360 (float eulerAngles)
	{
		// Wraps the angle into 0 up to, but not including, 360. For example, 370 gives 370 - 720 =
		// -350, then 10.
		float angle = eulerAngles - (Mathf.CeilToInt (eulerAngles / 360) * 360);
		if (angle < 0) {
			angle += 360;
		}
		return angle;
	}
}
