/*
 * Represents a polygon as an ordered point list with optional fill and line styles. Every
 * constructor runs Init first, which installs a new empty PointList, and only then adds the given
 * points and styles. GetBounds derives the axis-aligned box from those points, and Compile passes
 * the shape to a tag writer.
 */
using System;
using System.Drawing;

namespace Polygons
{
    internal class PolygonShape : DrawableBase, LineStyling.ILineStylable, IShapeFormat
    {
        private PointList points;
        private Drawing.Styles.PenStyle lineStyle;
        private FillPattern fillStyle;

        internal PolygonShape()
        {
            Init();
        }

        internal PolygonShape(Point[] pointArray)
        {
            Init();
            points.AddRange(pointArray);
        }

        internal PolygonShape(Point[] pointArray, FillPattern fill)
        {
            Init();
            points.AddRange(pointArray);
            FillStyle = fill;
        }

        internal PolygonShape(Point[] pointArray, Drawing.Styles.PenStyle line)
        {
            Init();
            points.AddRange(pointArray);
            LineStyle = line;
        }

        internal PolygonShape(Point[] pointArray, FillPattern fill, Drawing.Styles.PenStyle line)
        {
            Init();
            points.AddRange(pointArray);
            FillStyle = fill;
            LineStyle = line;
        }

        /// <summary>
        /// Replaces the point list with a new empty one, so any points added before a later Init
        /// call are lost.
        /// </summary>
        protected override void Init()
        {
            base.Init();
            points = new PointList();
        }

        /// <summary>
        /// Scans all points for the smallest and largest X and Y, starting from the first point.
        /// For (2,5), (8,1) and (4,9) the minimum is (2,1) and the maximum is (8,9), giving
        /// Rectangle(2, 1, 6, 8). Width and height are plain differences, so a single point gives a
        /// zero-size rectangle at that point.
        /// </summary>
        internal Rectangle GetBounds()
        {
            // Without points there is no first point to start from, so an empty rectangle is
            // returned.
            if (GetPoints().Count == 0)
            {
                return Rectangle.Empty;
            }

            int minX;
            int minY;
            int maxX;
            int maxY;
            int i;
            int width;
            int height;

            Point firstForMinX = GetPoints().GetAt(0);
            minX = firstForMinX.X;
            Point firstForMinY = GetPoints().GetAt(0);
            minY = firstForMinY.Y;
            Point firstForMaxX = GetPoints().GetAt(0);
            maxX = firstForMaxX.X;
            Point firstForMaxY = GetPoints().GetAt(0);
            maxY = firstForMaxY.Y;

            for (i = 0; i < points.Count; i++)
            {
                maxX = Math.Max(maxX, points.GetAt(i).X);
                maxY = Math.Max(maxY, points.GetAt(i).Y);
                minX = Math.Min(minX, points.GetAt(i).X);
                minY = Math.Min(minY, points.GetAt(i).Y);
            }

            width = maxX - minX;
            height = maxY - minY;
            return new Rectangle(minX, minY, width, height);
        }

        public FillPattern FillStyle
        {
            get
            {
                return fillStyle;
            }
            set
            {
                fillStyle = value;
            }
        }

        public Drawing.Styles.PenStyle LineStyle
        {
            get
            {
                return lineStyle;
            }
            set
            {
                lineStyle = value;
            }
        }

        internal PointList GetPoints()
        {
            return points;
        }

        internal override void Compile(TagWriters.TagWriterBase writer)
        {
            writer.Visit(this);
        }

        public override object Clone()
        {
            return null;
        }
    }
}
