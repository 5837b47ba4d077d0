using System.Runtime.CompilerServices;
using Descriptors;

/// <summary>
/// The outline of one glyph as a list of points in design units, ready for drawing: each point
/// knows whether it lies on the curve and whether it ends its contour. Two points follow the
/// outline: the origin and the advance-width point.
/// </summary>
internal class Glyph
{
	private EntryDescriptor[] points;

	/// <summary>
	/// The number of contours of the outline.
	/// </summary>
	internal int countourCount;

	/// <summary>
	/// Takes the points of a glyph description; a point whose index is the end of the next
	/// contour is marked as ending it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Glyph(Glyphs.Glyph description, int advanceWidth)
	{
		int count = description.PointCount;
		countourCount = description.ContourCount;
		points = new EntryDescriptor[count + 2];
		int contour = 0;
		for (int i = 0; i < count; i++)
		{
			bool endOfContour = contour < countourCount && description.GetContourEnd(contour) == i;
			if (endOfContour)
			{
				contour++;
			}
			points[i] = new EntryDescriptor(description.GetPointX(i), description.GetPointY(i), (description.GetPointFlags(i) & Glyphs.Glyph.OnCurve) != 0, endOfContour);
		}
		points[count] = new EntryDescriptor(0, 0, true, true);
		points[count + 1] = new EntryDescriptor(advanceWidth, 0, true, true);
	}

	/// <summary>
	/// The points of the outline plus the two trailing metric points.
	/// </summary>
	internal int PointCount
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get
		{
			return points.Length;
		}
	}

	/// <summary>
	/// A point: Size is x, Offset is y, IsEnabled tells it is on the curve and IsCompressed that
	/// it ends its contour.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal EntryDescriptor GetPoint(int index)
	{
		return points[index];
	}
}
