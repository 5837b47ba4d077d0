/*
 * Two directions: Forward is 11, so Backward takes 12.
 */
namespace DirectionKinds
{
	internal enum DirectionKind
	{
		Forward = 11,
		Backward
	}
}
