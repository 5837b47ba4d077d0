using System.Runtime.CompilerServices;

/// <summary>
/// Angle unit conversion.
/// </summary>
internal static class DegreeConverter
{
	/// <summary>
	/// Radians of an angle given in degrees.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double cBtrMSB4o(int degrees)
	{
		return degrees * System.Math.PI / 180.0;
	}
}
