using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using ah;
using App.ShapeData;
using dn;
using Iyr8WhlmRTFxe4DsCpd;
using NorvoLix.Converters.Characters;
using Shapes.FillStyles;
using vcuaMGUgnJaZHa49hVZ;
using xWWnIcXKqGM271hEwkL;

namespace ZDlyGFHDLIyIC3Mnub4
{
	/// <summary>
	/// Draws filled rectangles and polygons, given in points, into a DefineShape3 (records in
	/// twips), or outlines given point by point in record units (a font glyph). The shape is
	/// made at once and handed out live: what is drawn after
	/// <see cref="IblHuUQNI"/> still goes into it. Its bounds start as the rectangle given and
	/// grow to take in everything drawn.
	/// </summary>
	internal class GeometryBuilder
	{
		private readonly ShapeTags.DefineShape3Tag shape;

		private readonly FillStyleList fillStyles;

		private readonly SolidFill firstFill;

		private readonly PathGeometry records;

		private bool hasBounds;

		private int penX;

		private int penY;

		/// <summary>
		/// An empty shape with one fill style, opaque black.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal GeometryBuilder()
		{
			this.fillStyles = new FillStyleList();
			this.records = new PathGeometry();
			this.firstFill = (SolidFill)this.fillStyles.AppendFillStyle(CreateSolidFill(new rjJaJMAc3JMGa8Efmvi.ArgbColor(0, 0, 0, 255)));
			this.shape = new ShapeTags.DefineShape3Tag();
			this.shape.SetShapeData(new eScVokHv9yTwtH19ukB.ColorTransform(this.fillStyles, new LineStyleArray(), this.records));
			this.shape.SetBounds(new NodeComparer());
		}

		/// <summary>
		/// An empty shape whose bounds start as the given rectangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal GeometryBuilder(Rectangle bounds) : this()
		{
			this.shape.SetBounds(new NodeComparer(
				NumericHelper.J5Nf4iR7q(bounds.Left),
				NumericHelper.J5Nf4iR7q(bounds.Top),
				NumericHelper.J5Nf4iR7q(bounds.Right),
				NumericHelper.J5Nf4iR7q(bounds.Bottom)));
			this.hasBounds = true;
		}

		/// <summary>
		/// The shape drawn so far (and later).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ShapeCharacter IblHuUQNI()
		{
			return this.shape;
		}

		/// <summary>
		/// Fills a rectangle with the first fill style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void TP2asknW9(Rectangle rectangle)
		{
			this.AddPolygon(1, ToCorners(rectangle));
		}

		/// <summary>
		/// Fills a rectangle given in twips with the first fill style (to whole points).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ukevGOM28(Rectangle rectangle)
		{
			this.TP2asknW9(Rectangle.FromLTRB(
				NumericHelper.ScaleTwips(rectangle.Left),
				NumericHelper.ScaleTwips(rectangle.Top),
				NumericHelper.ScaleTwips(rectangle.Right),
				NumericHelper.ScaleTwips(rectangle.Bottom)));
		}

		/// <summary>
		/// Fills a rectangle with a colour of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void r3A4JPY5p(Rectangle rectangle, rjJaJMAc3JMGa8Efmvi.ArgbColor color)
		{
			this.fillStyles.AppendFillStyle(CreateSolidFill(color));
			this.AddPolygon(this.fillStyles.Count, ToCorners(rectangle));
		}

		/// <summary>
		/// Fills a triangle with the first fill style.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LWh9TpY5C(Point first, Point second, Point third)
		{
			this.AddPolygon(1, new Point[] { first, second, third });
		}

		/// <summary>
		/// Fills a polygon, closed from its last point back to its first, with the first fill
		/// style. Fewer than two points draw nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void HfpTHFiaT(Point[] points)
		{
			this.AddPolygon(1, points);
		}

		/// <summary>
		/// Gives the first fill style a colour and opens an outline drawn with it: the next
		/// records select fill style 0 = 1 (the way a font glyph starts).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFillColor(rjJaJMAc3JMGa8Efmvi.ArgbColor color)
		{
			this.firstFill.eUyfPxISj(color);
			this.SetDefaultFill();
		}

		/// <summary>
		/// Opens an outline drawn with the first fill style as it is (opaque black unless
		/// coloured): a record that selects fill style 0 = 1 and does not move the pen.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDefaultFill()
		{
			MoveRecord select = new MoveRecord();
			select.CdApI8ZD2(1);
			this.records.AddRecord(select);
		}

		/// <summary>
		/// Moves the pen to a point of an outline. Outline points are taken in the units of the
		/// records as they are (a font glyph's 1024-unit em square), rounded; they are not
		/// turned into twips like the rectangles and polygons.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoveTo(double x, double y)
		{
			this.penX = (int)Math.Round(x);
			this.penY = (int)Math.Round(y);
			this.records.AddRecord(new MoveRecord(this.penX, this.penY));
		}

		/// <summary>
		/// A straight edge from the pen to a point (units as for <see cref="MoveTo"/>); an edge
		/// of no length is left out.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void LineTo(double x, double y)
		{
			int toX = (int)Math.Round(x);
			int toY = (int)Math.Round(y);
			if (toX != this.penX || toY != this.penY)
			{
				this.records.AddRecord(new LineEdgeRecord(toX - this.penX, toY - this.penY));
			}
			this.penX = toX;
			this.penY = toY;
		}

		/// <summary>
		/// A quadratic curve from the pen through the control point to the anchor point (units
		/// as for <see cref="MoveTo"/>).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CurveTo(double controlX, double controlY, double anchorX, double anchorY)
		{
			int cx = (int)Math.Round(controlX);
			int cy = (int)Math.Round(controlY);
			int ax = (int)Math.Round(anchorX);
			int ay = (int)Math.Round(anchorY);
			this.records.AddRecord(new CurvedEdgeRecord(cx - this.penX, cy - this.penY, ax - cx, ay - cy));
			this.penX = ax;
			this.penY = ay;
		}

		/// <summary>
		/// Sine of an angle in degrees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double jZ75KU5RF(double degrees)
		{
			return Math.Sin(degrees * Math.PI / 180.0);
		}

		/// <summary>
		/// Cosine of an angle in degrees.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double N3RUSNq7O(double degrees)
		{
			return Math.Cos(degrees * Math.PI / 180.0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void AddPolygon(int fillStyle, Point[] points)
		{
			if (points == null || points.Length < 2)
			{
				return;
			}
			int startX = NumericHelper.J5Nf4iR7q(points[0].X);
			int startY = NumericHelper.J5Nf4iR7q(points[0].Y);
			this.records.AddRecord(new MoveRecord(startX, startY, fillStyle));
			this.Include(startX, startY);
			int x = startX;
			int y = startY;
			for (int i = 1; i <= points.Length; i++)
			{
				// The last edge goes back to the first point and closes the outline.
				int nextX = i < points.Length ? NumericHelper.J5Nf4iR7q(points[i].X) : startX;
				int nextY = i < points.Length ? NumericHelper.J5Nf4iR7q(points[i].Y) : startY;
				if (nextX != x || nextY != y)
				{
					this.records.AddRecord(new LineEdgeRecord(nextX - x, nextY - y));
				}
				this.Include(nextX, nextY);
				x = nextX;
				y = nextY;
			}
		}

		/// <summary>
		/// Widens the shape's bounds to take in a point in twips.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Include(int x, int y)
		{
			NodeComparer bounds = this.shape.GetBounds();
			if (!this.hasBounds)
			{
				bounds.SetXMin(x);
				bounds.SetXMax(x);
				bounds.SetYMin(y);
				bounds.SetYMax(y);
				this.hasBounds = true;
				return;
			}
			bounds.SetXMin(Math.Min(bounds.GetLeft(), x));
			bounds.SetXMax(Math.Max(bounds.GetRight(), x));
			bounds.SetYMin(Math.Min(bounds.GetTop(), y));
			bounds.SetYMax(Math.Max(bounds.GetBottom(), y));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Point[] ToCorners(Rectangle rectangle)
		{
			return new Point[]
			{
				new Point(rectangle.Left, rectangle.Top),
				new Point(rectangle.Right, rectangle.Top),
				new Point(rectangle.Right, rectangle.Bottom),
				new Point(rectangle.Left, rectangle.Bottom)
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static SolidFill CreateSolidFill(rjJaJMAc3JMGa8Efmvi.ArgbColor color)
		{
			SolidFill fill = new SolidFill();
			fill.eUyfPxISj(color);
			return fill;
		}
	}
}
