/*
 * Switches the player vehicle's camera among six preset angles from UI buttons. Each Set method
 * hides all six selection indicators and shows the chosen one. It then takes the matching slot
 * from the VehicleCameraAnglesConfig under the current player vehicle and passes that slot's
 * MyVehicleViewConfig to ConfigureCamera, which retargets the shared camera controller. The
 * vehicle, its config and the controller are reread from GameController on each access.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The same six slots serve two roles: the button indicators in the UI and the angle objects placed
/// on each vehicle.
/// </summary>
[System.Serializable]
public class CameraAngles
{
	public GameObject LeftCamera;
	public GameObject RightCamera;
	public GameObject FrontCameraReverse;
	public GameObject TopCamera;
	public GameObject FrontCameraForward;
	public GameObject BackCamera;
}

public class VehicleCameraAnglesConfig : MonoBehaviour
{
	public CameraAngles m_cameraAngles;
}

public class MultipleCameraAnglesUI : MonoBehaviour
{
	[Space(10f)]
	[Header("Camera Buttons")]
	public CameraAngles CameraButtonsSelected;

	/// <summary>
	/// Every Set method calls this first, so an unassigned slot here throws before any camera
	/// change happens.
	/// </summary>
	public void ResetCameraButtons()
	{
		CameraButtonsSelected.LeftCamera.SetActive(false);
		CameraButtonsSelected.RightCamera.SetActive(false);
		CameraButtonsSelected.FrontCameraReverse.SetActive(false);
		CameraButtonsSelected.TopCamera.SetActive(false);
		CameraButtonsSelected.FrontCameraForward.SetActive(false);
		CameraButtonsSelected.BackCamera.SetActive(false);
	}

	private GameObject currentVehicle => GameController.instance.m_playerController.m_player;
	private VehicleCameraAnglesConfig m_VehicleCameraAngles => currentVehicle.GetComponentInChildren<VehicleCameraAnglesConfig>();
	private EVP.VehicleCameraController m_VehicleCameraController => GameController.instance.cameraController;

	public void SetLeftCamera()
	{
		ResetCameraButtons();
		CameraButtonsSelected.LeftCamera.SetActive(true);
		// Unity's bool conversion is false when no config exists under the vehicle, and in that
		// case only the button highlight changes.
		if (m_VehicleCameraAngles)
		{
			ConfigureCamera(m_VehicleCameraAngles.m_cameraAngles.LeftCamera.GetComponent<MyVehicleViewConfig>());
		}
	}

	public void SetRightCamera()
	{
		ResetCameraButtons();
		CameraButtonsSelected.RightCamera.SetActive(true);
		if (m_VehicleCameraAngles)
		{
			ConfigureCamera(m_VehicleCameraAngles.m_cameraAngles.RightCamera.GetComponent<MyVehicleViewConfig>());
		}
	}

	public void SetFrontReverseCamera()
	{
		ResetCameraButtons();
		CameraButtonsSelected.FrontCameraReverse.SetActive(true);
		if (m_VehicleCameraAngles)
		{
			ConfigureCamera(m_VehicleCameraAngles.m_cameraAngles.FrontCameraReverse.GetComponent<MyVehicleViewConfig>());
		}
	}

	public void SetTopCamera()
	{
		ResetCameraButtons();
		CameraButtonsSelected.TopCamera.SetActive(true);
		if (m_VehicleCameraAngles)
		{
			ConfigureCamera(m_VehicleCameraAngles.m_cameraAngles.TopCamera.GetComponent<MyVehicleViewConfig>());
		}
	}

	public void SetFrontForwardCamera()
	{
		ResetCameraButtons();
		CameraButtonsSelected.FrontCameraForward.SetActive(true);
		if (m_VehicleCameraAngles)
		{
			ConfigureCamera(m_VehicleCameraAngles.m_cameraAngles.FrontCameraForward.GetComponent<MyVehicleViewConfig>());
		}
	}

	public void SetBackCamera()
	{
		ResetCameraButtons();
		CameraButtonsSelected.BackCamera.SetActive(true);
		if (m_VehicleCameraAngles)
		{
			ConfigureCamera(m_VehicleCameraAngles.m_cameraAngles.BackCamera.GetComponent<MyVehicleViewConfig>());
		}
	}

	public void ConfigureCamera(MyVehicleViewConfig viewConfig)
	{
		// GetComponent yields null when the angle object has no MyVehicleViewConfig, and then the
		// camera stays as it was.
		if (viewConfig != null)
		{
			// When lookAtPoint is null the view object's own transform is used, and that same
			// transform also becomes the fixed position.
			m_VehicleCameraController.target = viewConfig.lookAtPoint != null ? viewConfig.lookAtPoint : viewConfig.transform;
			m_VehicleCameraController.targetFixedPosition = m_VehicleCameraController.target;
			m_VehicleCameraController.mode = viewConfig.mode;
			m_VehicleCameraController.smoothFollowSettings.viewHeightRatio = viewConfig.viewHeightRatio;
		}
	}
}
