/*
 * Names four control states, Normal, Hover, Pressed and Focused, visible only within this
 * assembly.
 */
namespace CommonUnit.ControlUnit
{
	internal enum ControlState
	{
		Normal,
		Hover,
		Pressed,
		Focused
	}
}
