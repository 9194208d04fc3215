/*
 * Per-vehicle camera settings: a look-at point, a camera mode and a view height ratio.
 */
using UnityEngine;
using UnityEngine.UI;

public class MyVehicleViewConfig : MonoBehaviour
{

    public Transform lookAtPoint;
	public EVP.VehicleCameraController.Mode mode = EVP.VehicleCameraController.Mode.SmoothFollow;

	public float viewHeightRatio = 0.5F;
}
