using System.Runtime.CompilerServices;

namespace cn
{
	/// <summary>
	/// Turns a curve of a motion path into points, the way LineSampler does for a line: the
	/// curve is sampled at equal steps of its parameter, the first point of the curve is left
	/// out and its last point is given exactly.
	/// </summary>
	internal class CurveFlattener
	{
		/// <summary>
		/// Samples the Bézier curve whose control points are the three x, y pairs of
		/// <paramref name="curve"/> (from the first point, pulled toward the second, to the third)
		/// at <paramref name="count"/> equal steps, and writes the x, y pairs into
		/// <paramref name="points"/>, which holds 2 × <paramref name="count"/> values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void anc(double[] curve, int count, double[] points)
		{
			for (int i = 1; i <= count; i++)
			{
				double t = (double)i / count;
				double u = 1.0 - t;
				double a = u * u;
				double b = 2.0 * u * t;
				double c = t * t;
				points[2 * (i - 1)] = a * curve[0] + b * curve[2] + c * curve[4];
				points[2 * (i - 1) + 1] = a * curve[1] + b * curve[3] + c * curve[5];
			}
		}
	}
}
