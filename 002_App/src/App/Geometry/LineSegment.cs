/*
 * Immutable pair of points: the readonly fields are set once by the constructor, and StartPoint
 * and EndPoint return them unchanged.
 */
namespace App.Geometry
{
    using System.Drawing;
    using System.Runtime.CompilerServices;

    internal sealed class LineSegment
    {
        private readonly Point start;
        private readonly Point end;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineSegment(Point start, Point end)
        {
            this.start = start;
            this.end = end;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point StartPoint() => 
            this.start;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Point EndPoint() => 
            this.end;
    }
}
