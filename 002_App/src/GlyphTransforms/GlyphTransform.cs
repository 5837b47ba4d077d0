/*
 * Parses one component record of a TrueType composite glyph from a memory stream positioned at it,
 * and maps component points into the composite's space. The constructor reads the big-endian flags
 * and glyph index, then the two arguments as words or signed bytes, treats them as an x/y offset
 * or as a pair of point numbers, and finally reads at most one scale form as 2.14 fixed-point
 * values. The getters expose the parsed values, and TransformX and TransformY apply the 2×2 part
 * of the transform.
 */
namespace GlyphTransforms
{
	internal class GlyphTransform
	{
		/// <summary>
		/// Bit masks for the 16-bit component flags; the constructor tests ArgsAreWords and
		/// ArgsAreXyValues through their literal values 0x01 and 0x02.
		/// </summary>
		internal const short ArgsAreWords = 1;
		internal const short ArgsAreXyValues = 2;
		internal const short RoundXyToGrid = 4;
		internal const short WeHaveAScale = 8;
		internal const short MoreComponents = 32;
		internal const short WeHaveAnXAndYScale = 64;
		internal const short WeHaveATwoByTwo = 128;
		internal const short WeHaveInstructions = 256;
		internal const short UseMyMetrics = 512;
		/// <summary>
		/// Stored as passed by the caller, not read from the stream.
		/// </summary>
		private int firstIndex;
		private int firstContour;
		private short argument1;
		private short argument2;
		private short flags;
		private int glyphIndex;
		private double scale01;
		private double scale10;
		private int xTranslate;
		private int yTranslate;
		private int point1;
		private int point2;

		internal virtual int FirstIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return firstIndex;
			}
		}

		internal virtual int FirstContour
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return firstContour;
			}
		}

		internal virtual short Argument1
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return argument1;
			}
		}

		internal virtual short Argument2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return argument2;
			}
		}

		internal virtual short Flags
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return flags;
			}
		}

		internal virtual int GlyphIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return glyphIndex;
			}
		}

		internal virtual double Scale01
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return scale01;
			}
		}

		internal virtual double Scale10
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return scale10;
			}
		}

		internal virtual double XScale
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return xScale;
			}
		}

		internal virtual double YScale
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return yScale;
			}
		}

		internal virtual int XTranslate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return xTranslate;
			}
		}

		internal virtual int YTranslate
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return yTranslate;
			}
		}

		/// <summary>
		/// Both start at 1 because field initializers run before the constructor body, so a record
		/// with no scale flag leaves the component unscaled.
		/// </summary>
		private double xScale = 1;
		private double yScale = 1;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal GlyphTransform(int firstIndex, int firstContour, System.IO.MemoryStream stream)
		{
			this.firstIndex = firstIndex;
			this.firstContour = firstContour;
			flags = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
			glyphIndex = (stream.ReadByte() << 8 | stream.ReadByte());
			if ((flags & 0x01) != 0)
			{
				// With ArgsAreWords the arguments are signed 16-bit; otherwise each byte is cast
				// to sbyte, so 0xFF becomes -1 rather than 255.
				argument1 = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				argument2 = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
			}
			else
			{
				argument1 = (sbyte)stream.ReadByte();
				argument2 = (sbyte)stream.ReadByte();
			}
			// Only one reading is kept: with ArgsAreXyValues the arguments become the translation,
			// else they are stored as point numbers and the translation stays 0.
			if ((flags & 0x02) != 0)
			{
				xTranslate = argument1;
				yTranslate = argument2;
			}
			else
			{
				this.point1 = argument1;
				point2 = argument2;
			}
			if ((flags & WeHaveAScale) != 0)
			{
				// The value is 2.14 fixed-point: 0x4000 gives 1.0, 0x2000 gives 0.5, and 0xC000
				// cast to short is -16384, giving -1.0.
				int p = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				xScale = yScale = p / 16384.0;
				// The scale forms are exclusive; returning here skips the tests for the other two.
				return;
			}
			if ((flags & WeHaveAnXAndYScale) != 0)
			{
				short s;
				s = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				xScale = s / 16384.0;
				s = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				yScale = s / 16384.0;
				return;
			}
			if ((flags & WeHaveATwoByTwo) != 0)
			{
				int value;
				// Read order is xScale, scale01, scale10, yScale, which fixes how TransformX and
				// TransformY combine them.
				value = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				xScale = value / 16384.0;
				value = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				scale01 = value / 16384.0;
				value = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				scale10 = value / 16384.0;
				value = (short)((stream.ReadByte() << 8 | stream.ReadByte()));
				yScale = value / 16384.0;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual int TransformX(int x, int y)
		{
			// Translation is not added here. Example with xScale 0.5 and no other scale: (3, 5)
			// gives 1.5, and Math.Round's default to-even rounding returns 2; 2.5 would also give
			// 2.
			return (int)System.Math.Round(x * xScale + y * scale10);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual int TransformY(int x, int y)
		{
			return (int)System.Math.Round(x * scale01 + y * yScale);
		}
	}
}
