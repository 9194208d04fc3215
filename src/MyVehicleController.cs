/*
 * Feeds on-screen input (throttle, gear, handbrake and steering) into the target of the
 * EVP.VehicleStandardInput on the same object. Steering is read each frame from the wheel widget
 * or the device tilt, chosen by the scene's steering mode, but only while the standard input
 * component is disabled. The scene controller is cached in Start, so steeringMode and UpdateSteer
 * need Start to have run.
 */
using UnityEngine;

public class MyVehicleController : MonoBehaviour {
	public static MyVehicleController instance = null;
	[HideInInspector]
	public EVP.VehicleStandardInput vehicleStandardInput;
	[HideInInspector]
	SceneController m_SceneController;

	SteeringWheel steeringWheelScript;

	public GameObject SteeringWheelUI;
	public GameObject SteeringButtonsUI;
	public GameObject ForwardGearUI;
	public GameObject ReverseGearUI;
	public GameObject RaceUI;
	public GameObject BrakeUI;
	public GameObject GearUI;

	[HideInInspector]
	public bool isForward;

	SteeringMode steeringMode
	{
		get
		{
			return (SteeringMode)m_SceneController.CurrentSteeringMode;
		}
	}

	void Awake()
	{
		Debug.Log("MyVehicleManagerInstance:"+instance);
		if (instance == null)
		{
			instance = this;
		}
		vehicleStandardInput = GetComponent<EVP.VehicleStandardInput> ();
	}
	void Start(){
		m_SceneController = SceneController.instance;
		ForwardGearUI.SetActive (true);
		ReverseGearUI.SetActive (false);
		isForward = true;
		steeringWheelScript = SteeringWheelUI.GetComponentInChildren<SteeringWheel> ();
		HighlightSelectedSteeringOption (SteeringButtonsUI.transform.parent);
	}
	void Update (){
		// With no target nothing can be driven, and while the standard input is enabled steering
		// is left to it.
		if (vehicleStandardInput.target == null || vehicleStandardInput.enabled)
			return;
		UpdateSteer ();
	}
	public void ThrottleInput(int val){
		if (!RaceUI.activeInHierarchy) {
			vehicleStandardInput.target.throttleInput = 0;
			return;
		}
		// Reverse flips the sign: a press of 1 becomes -1 while isForward is false.
		val = (isForward) ? val : -val;
		vehicleStandardInput.target.throttleInput = val;
		vehicleStandardInput.target.handbrakeInput = 0;
		vehicleStandardInput.target.brakeInput = 0;
	}

	public void ToggleGear(){
		// Without the gear UI, this and the next line always end in forward gear.
		if (!GearUI.activeInHierarchy) {
			isForward = false;
		}
		isForward = !isForward;
		ForwardGearUI.SetActive (isForward);
		ReverseGearUI.SetActive (!isForward);
	}

	public void BrakeInput(bool isPressed){
		vehicleStandardInput.target.handbrakeInput = isPressed ? 1 : 0;
	}

	void HighlightSelectedSteeringOption(Transform m_parent){
		int steeringOptionValue = m_SceneController.CurrentSteeringMode;
		Debug.Log ("steeringOptionValue:"+steeringOptionValue);
		for (int i = 0; i < m_parent.childCount; i++) {
			// Only the child whose index equals the steering mode value stays active. For example,
			// mode 1 shows the second child.
			m_parent.GetChild (i).gameObject.SetActive ((i == steeringOptionValue) ? true : false);
		}
	}
	void UpdateSteer()
	{
		Debug.Log ("Steering");
		if(steeringMode == SteeringMode.SteeringWheel)
		{
			if (!SteeringWheelUI.activeInHierarchy) {
				vehicleStandardInput.target.steerInput = 0;
			} else {
				vehicleStandardInput.target.steerInput = steeringWheelScript.GetHorizontalAxis ();
			}
		}
		else if(steeringMode == SteeringMode.Tilt)
		{
			vehicleStandardInput.target.steerInput = Input.acceleration.x;
		}

	}

	/// <summary>
	/// Update overwrites this every frame in wheel and tilt modes, so the value only sticks in
	/// other modes.
	/// </summary>
	public void ButtonSteerInput(int val)
	{
		vehicleStandardInput.target.steerInput = val;
	}
}
