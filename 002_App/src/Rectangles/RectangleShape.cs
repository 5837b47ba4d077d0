/*
 * Specializes the polygon to an axis-aligned rectangle stored as four corner points. SetRectangle
 * writes the corners in a fixed order, and GetBounds relies on that order by reading corners 0 and
 * 2 as opposite each other.
 */
using System.Drawing;

namespace Rectangles
{
    internal class RectangleShape : Polygons.PolygonShape
    {
        internal RectangleShape()
        {
            // The parameterless PolygonShape constructor has already run Init through the override
            // below, so this second call swaps in another empty list before any points are set.
            Init();
        }

        internal RectangleShape(Rectangle rectangle)
        {
            Init();
            SetRectangle(rectangle);
        }

        internal RectangleShape(Rectangle rectangle, FillPattern fill)
        {
            Init();
            SetRectangle(rectangle);
            FillStyle = fill;
        }

        internal RectangleShape(Rectangle rectangle, Drawing.Styles.PenStyle line)
        {
            Init();
            SetRectangle(rectangle);
            LineStyle = line;
        }

        internal RectangleShape(Rectangle rectangle, FillPattern fill, Drawing.Styles.PenStyle line)
        {
            Init();
            SetRectangle(rectangle);
            FillStyle = fill;
            LineStyle = line;
        }

        protected override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// This method is declared without override, so callers holding a PolygonShape reference
        /// get the min/max scan instead. Any point count other than four gives an empty rectangle.
        /// </summary>
        internal Rectangle GetBounds()
        {
            if (GetPoints().Count != 4)
            {
                return Rectangle.Empty;
            }

            Rectangle bounds;
            Point topLeft = GetPoints().GetAt(0);
            bounds = new Rectangle(topLeft.X, GetPoints().GetAt(0).Y, GetPoints().GetAt(2).X - GetPoints().GetAt(0).X, GetPoints().GetAt(2).Y - GetPoints().GetAt(0).Y);

            return bounds;
        }

        /// <summary>
        /// The order is top-left, top-right, bottom-right, bottom-left. Rectangle(10, 20, 30, 40)
        /// becomes (10,20), (40,20), (40,60), (10,60), which GetBounds turns back into (10, 20, 30,
        /// 40).
        /// </summary>
        internal void SetRectangle(Rectangle rectangle)
        {
            GetPoints().Clear();
            GetPoints().Add(new Point(rectangle.Left, rectangle.Top));
            GetPoints().Add(new Point(rectangle.Right, rectangle.Top));
            GetPoints().Add(new Point(rectangle.Right, rectangle.Bottom));
            GetPoints().Add(new Point(rectangle.Left, rectangle.Bottom));
        }
    }
}
