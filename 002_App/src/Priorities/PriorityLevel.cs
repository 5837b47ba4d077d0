/*
 * Priorities from None at 0 up to High at 3.
 */
namespace Priorities
{
	internal enum PriorityLevel
	{
		None = 0,
		Low = 1,
		Medium = 2,
		High = 3
	}
}
