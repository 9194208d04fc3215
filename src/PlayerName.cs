/// <summary>
/// The soldier, then one name a vehicle in PlayerController.Vehicles order.
/// </summary>
public enum PlayerName {
	Soldier,
	Van
}
