/*
 * Read access to a glyph outline: point flags and 16-bit coordinates by point index, contour end
 * points by contour, a composite flag and bounding extremes.
 */
namespace GlyphOutlines
{
    internal interface IGlyphOutline
    {
        bool Composite { get; }

        int ContourCount { get; }

        int PointCount { get; }

        sbyte GetPointFlags(int index);
        int GetContourEnd(int contour);

        short GetPointX(int index);

        short GetPointY(int index);

        short XMaximum { get; }

        short XMinimum { get; }

        short YMaximum { get; }

        short YMinimum { get; }
    }
}
