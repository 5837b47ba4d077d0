using System;
using System.Runtime.CompilerServices;

namespace xWWnIcXKqGM271hEwkL
{
	/// <summary>
	/// Unit changes between the converter's points (one point is drawn as one pixel) and SWF
	/// twips, 20 to the point.
	/// </summary>
	internal static class NumericHelper
	{
		/// <summary>
		/// Twips in a point.
		/// </summary>
		internal const int TwipsPerPoint = 20;

		/// <summary>
		/// Points to twips, rounded to the nearest twip: 12.5 pt gives 250, 0.03 pt gives 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToTwips(float value)
		{
			return ToTwips((double)value);
		}

		/// <summary>
		/// Points to twips, rounded to the nearest twip.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToTwips(double value)
		{
			return (int)Math.Round(value * TwipsPerPoint, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Whole points to twips.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int J5Nf4iR7q(int value)
		{
			return value * TwipsPerPoint;
		}

		/// <summary>
		/// Twips to whole points, dropping the part below a point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ScaleTwips(int value)
		{
			return value / TwipsPerPoint;
		}
	}
}
