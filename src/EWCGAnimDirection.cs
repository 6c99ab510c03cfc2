/// <summary>
/// The facing a 2D model's animation is drawn in (left faces are right faces flipped).
/// </summary>
public enum EWCGAnimDirection
{
	UP,
	UP_RIGHT,
	RIGHT,
	DOWN_RIGHT,
	DOWN,
}
