using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Tree.Binary;

namespace LookupTables
{
	/// <summary>
	/// Base of the cmap subtables: each maps character codes to glyph indexes in its own format.
	/// Glyph 0 (the missing-glyph box) stands for a code the subtable does not map.
	/// </summary>
	internal abstract class RangeTableBase
	{
		private int format;
		private int length;
		private int language;

		/// <summary>
		/// Reads the length and language words that follow the format word in formats 0 to 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected RangeTableBase(BinaryReader reader)
		{
			length = BigEndianReader.ReadUInt16(reader);
			language = BigEndianReader.ReadUInt16(reader);
		}

		internal virtual int Format
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return format;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				format = value;
			}
		}

		/// <summary>
		/// Length of the subtable in bytes, format word included.
		/// </summary>
		internal virtual int Length
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return length;
			}
		}

		/// <summary>
		/// The first character code the subtable maps.
		/// </summary>
		internal abstract int First { get; }

		/// <summary>
		/// The last character code the subtable maps.
		/// </summary>
		internal abstract int Last { get; }

		/// <summary>
		/// The glyph index of a character code, or 0 when the code is not mapped.
		/// </summary>
		internal abstract int Lookup(int charCode);

		/// <summary>
		/// Builds the subtable of the given format from the reader, which stands just past the
		/// format word. Formats other than 0, 2, 4 and 6 give null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static RangeTableBase H05rYUkOm(int format, BinaryReader reader)
		{
			switch (format)
			{
			case 0:
				return new ByteEncodingTable(reader);
			case 2:
				return new FixedRangeTable(reader);
			case 4:
				return new SegmentMappingTable(reader);
			case 6:
				return new TrimmedMappingTable(reader);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return new StringBuilder().Append("format: ").Append(format).Append(", length: ").Append(length).Append(", language: ").Append(language).ToString();
		}
	}
}
