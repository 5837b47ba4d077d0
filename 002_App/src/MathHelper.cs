using System.Runtime.CompilerServices;

/// <summary>
/// Unit conversions for pictures.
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
}
