/*
 * A two-state switch stored as a uint, with On as 1 and Off as 0.
 */
namespace CommonSwitches
{
	internal enum ToggleState : uint
	{
		On = 1u,
		Off = 0u
	}
}
