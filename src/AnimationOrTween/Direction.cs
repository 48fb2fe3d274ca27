/// <summary>
/// Animation direction.
/// </summary>

namespace AnimationOrTween
{
	/// <summary>
	/// Values are signed so a direction can act as a step sign: -1 backward, 1 forward.
	/// </summary>
	public enum Direction { Reverse = -1, Toggle = 0, Forward = 1, }
}
