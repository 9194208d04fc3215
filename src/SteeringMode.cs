/// <summary>
/// Valued as the index of each option among the steering options' siblings.
/// </summary>
public enum SteeringMode {
	SteeringWheel,
	Tilt,
	SteeringButtons
}
