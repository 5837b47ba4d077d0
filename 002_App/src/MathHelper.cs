using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Unit conversions for pictures and angles.
/// </summary>
internal static class MathHelper
{
	/// <summary>
	/// Length in points (1/72 inch) of <paramref name="pixels"/> pixels at <paramref name="dpi"/>
	/// pixels per inch. Example: 96 pixels at 96 dpi give 72 points.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static float PixelsToPoints(int pixels, float dpi)
	{
		return pixels * 72f / dpi;
	}

	/// <summary>
	/// Angle in radians of an angle in degrees.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static double DegreesToRadians(double degrees)
	{
		return degrees * Math.PI / 180.0;
	}
}
