using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The on-screen wheel: turned by dragging up to maximumSteeringAngle, springing back to straight
/// when let go.
/// </summary>
public class SteeringWheel : MonoBehaviour, IDragHandler, IPointerUpHandler {
	public float maximumSteeringAngle = 200f;
	public float wheelReleasedSpeed = 400f;
	float wheelAngle;
	bool wheelBeingHeld;

	public void OnDrag (PointerEventData eventData){
		wheelBeingHeld = true;
		wheelAngle = Mathf.Clamp (wheelAngle + eventData.delta.x, -maximumSteeringAngle, maximumSteeringAngle);
	}
	public void OnPointerUp (PointerEventData eventData){
		wheelBeingHeld = false;
	}
	void Update (){
		if (!wheelBeingHeld) {
			wheelAngle = Mathf.MoveTowards (wheelAngle, 0, wheelReleasedSpeed * Time.deltaTime);
		}
		transform.eulerAngles = new Vector3 (0, 0, -wheelAngle);
	}
	/// <summary>
	/// -1 is full left, 1 full right.
	/// </summary>
	public float GetHorizontalAxis (){
		return wheelAngle / maximumSteeringAngle;
	}
}
