using UnityEngine;

/// <summary>
/// Marks a task in which the player drives; PlayerConfig frees the vehicle's rigidbody for it.
/// </summary>
public class DrivingTaskController : MonoBehaviour {
}
