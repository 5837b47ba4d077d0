using System.IO;
using System.Runtime.CompilerServices;
using GlyphOutlines;
using GlyphTables2;

namespace Glyphs
{
	/// <summary>
	/// Base of the glyph descriptions of the 'glyf' table: the contour count and bounding box that
	/// start every description. Simple and composite descriptions add the points.
	/// </summary>
	internal abstract class Glyph : IGlyphOutline
	{
		/// <summary>
		/// Point flag bits of a simple glyph.
		/// </summary>
		internal const byte OnCurve = 0x01;
		internal const byte XShortVector = 0x02;
		internal const byte YShortVector = 0x04;
		internal const byte Repeat = 0x08;
		internal const byte XDual = 0x10;
		internal const byte YDual = 0x20;

		protected GlyphTable parentTable;
		private int contourCount;
		private short xMin;
		private short yMin;
		private short xMax;
		private short yMax;

		/// <summary>
		/// The stream stands just past the contour count; the four bounding-box values follow.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected Glyph(GlyphTable parentTable, short contourCount, MemoryStream stream)
		{
			this.parentTable = parentTable;
			this.contourCount = contourCount;
			xMin = ReadShort(stream);
			yMin = ReadShort(stream);
			xMax = ReadShort(stream);
			yMax = ReadShort(stream);
		}

		/// <summary>
		/// Reads a signed big-endian 16-bit value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected static short ReadShort(MemoryStream stream)
		{
			return (short)((stream.ReadByte() << 8) | stream.ReadByte());
		}

		/// <summary>
		/// The count as stored: -1 for a composite glyph.
		/// </summary>
		public virtual int ContourCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return contourCount;
			}
		}

		public abstract bool Composite { get; }

		public abstract int PointCount { get; }

		public abstract sbyte GetPointFlags(int index);

		public abstract int GetContourEnd(int contour);

		public abstract short GetPointX(int index);

		public abstract short GetPointY(int index);

		public virtual short XMaximum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xMax;
			}
		}

		public virtual short XMinimum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return xMin;
			}
		}

		public virtual short YMaximum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return yMax;
			}
		}

		public virtual short YMinimum
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return yMin;
			}
		}
	}
}
