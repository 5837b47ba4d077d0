using System.IO;
using System.Runtime.CompilerServices;
using GlyphTables2;

namespace SimpleGlyphs
{
	/// <summary>
	/// A glyph described by its own contours: the last point index of each contour, then one flag
	/// and one x and y coordinate per point. Coordinates are stored as deltas and kept here as
	/// absolute design units.
	/// </summary>
	internal class SimpleGlyph : Glyphs.Glyph
	{
		private int[] contourEnds;
		private byte[] flags;
		private short[] xCoordinates;
		private short[] yCoordinates;

		/// <summary>
		/// Reads the description after the bounding box: contour ends, the instructions (skipped),
		/// the flags with their repeat counts, then the x and the y coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal SimpleGlyph(GlyphTable parentTable, short contourCount, MemoryStream stream) : base(parentTable, contourCount, stream)
		{
			contourEnds = new int[contourCount];
			for (int i = 0; i < contourCount; i++)
			{
				contourEnds[i] = (stream.ReadByte() << 8) | stream.ReadByte();
			}
			int count = contourCount > 0 ? contourEnds[contourCount - 1] + 1 : 0;
			flags = new byte[count];
			xCoordinates = new short[count];
			yCoordinates = new short[count];
			int instructionLength = (stream.ReadByte() << 8) | stream.ReadByte();
			stream.Position += instructionLength;
			ReadFlags(stream, count);
			ReadCoordinates(stream, count);
		}

		/// <summary>
		/// A flag with the Repeat bit is followed by a byte giving how many more points share it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadFlags(MemoryStream stream, int count)
		{
			int index = 0;
			while (index < count)
			{
				byte flag = (byte)stream.ReadByte();
				flags[index++] = flag;
				if ((flag & Repeat) != 0)
				{
					int repeats = stream.ReadByte();
					for (int i = 0; i < repeats && index < count; i++)
					{
						flags[index++] = flag;
					}
				}
			}
		}

		/// <summary>
		/// A short vector is one unsigned byte whose sign is the Dual bit (set means positive). A
		/// long vector is a signed 16-bit delta; without it, a set Dual bit means the coordinate
		/// repeats the previous one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ReadCoordinates(MemoryStream stream, int count)
		{
			short x = 0;
			short y = 0;
			for (int i = 0; i < count; i++)
			{
				if ((flags[i] & XShortVector) != 0)
				{
					int delta = stream.ReadByte();
					x = (short)((flags[i] & XDual) != 0 ? x + delta : x - delta);
				}
				else if ((flags[i] & XDual) == 0)
				{
					x = (short)(x + ReadShort(stream));
				}
				xCoordinates[i] = x;
			}
			for (int i = 0; i < count; i++)
			{
				if ((flags[i] & YShortVector) != 0)
				{
					int delta = stream.ReadByte();
					y = (short)((flags[i] & YDual) != 0 ? y + delta : y - delta);
				}
				else if ((flags[i] & YDual) == 0)
				{
					y = (short)(y + ReadShort(stream));
				}
				yCoordinates[i] = y;
			}
		}

		public override bool Composite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return false;
			}
		}

		public override int PointCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return flags.Length;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sbyte GetPointFlags(int index)
		{
			return (sbyte)flags[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetContourEnd(int contour)
		{
			return contourEnds[contour];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetPointX(int index)
		{
			return xCoordinates[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetPointY(int index)
		{
			return yCoordinates[index];
		}
	}
}
