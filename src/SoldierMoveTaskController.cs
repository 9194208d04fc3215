using UnityEngine;

/// <summary>
/// Marks a task in which the soldier walks to a spot; PlayerConfig holds his rigidbody for it.
/// </summary>
public class SoldierMoveTaskController : MonoBehaviour {
}
