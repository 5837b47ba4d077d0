/*
 * Reads a fixed-layout record of font-wide horizontal metrics from a binary stream and exposes
 * each field through a read-only property. The constructor seeks to the entry's offset and reads
 * every field in sequence through BigEndianReader, so all values are set once construction ends.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

namespace MetricsTables
{
	internal class HorizontalHeaderTable : SubTable
	{
		internal virtual short AdvanceWidthMax
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.advanceWidthMax;
			}
		}

		internal virtual short Ascender
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.ascender;
			}
		}

		internal virtual short CaretSlopeRise
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.caretSlopeRise;
			}
		}

		internal virtual short CaretSlopeRun
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.caretSlopeRun;
			}
		}

		internal virtual short Descender
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.descender;
			}
		}

		internal virtual short LineGap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.lineGap;
			}
		}

		internal virtual short MetricDataFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.metricDataFormat;
			}
		}

		internal virtual short MinLeftSideBearing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.minLeftSideBearing;
			}
		}

		internal virtual short MinRightSideBearing
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.minRightSideBearing;
			}
		}

		internal virtual int NumberOfHMetrics
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.numberOfHMetrics;
			}
		}

		public virtual int Type
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return 1751672161;
			}
		}

		internal virtual short XMaxExtent
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.xMaxExtent;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal HorizontalHeaderTable(TableDirectoryEntry entry, BinaryReader reader)
		{
			// The seek is from the start of the stream, so entry.Offset is an absolute position;
			// the reader is left just past the record.
			reader.BaseStream.Seek((long)entry.Offset, SeekOrigin.Begin);
			// Reads are sequential, so their order must match the stored layout: 4 bytes of
			// version, nine signed 16-bit values, five skipped ones, the format and the count, 36
			// bytes in all.
			this.version = BigEndianReader.ReadInt32(reader);
			this.ascender = BigEndianReader.ReadInt16Raw(reader);
			this.descender = BigEndianReader.ReadInt16Raw(reader);
			this.lineGap = BigEndianReader.ReadInt16Raw(reader);
			this.advanceWidthMax = BigEndianReader.ReadInt16Raw(reader);
			this.minLeftSideBearing = BigEndianReader.ReadInt16Raw(reader);
			this.minRightSideBearing = BigEndianReader.ReadInt16Raw(reader);
			this.xMaxExtent = BigEndianReader.ReadInt16Raw(reader);
			this.caretSlopeRise = BigEndianReader.ReadInt16Raw(reader);
			this.caretSlopeRun = BigEndianReader.ReadInt16Raw(reader);
			// These five values are read only to advance the stream; dropping the loop would shift
			// every later field by 10 bytes.
			for (int i = 0; i < 5; i++)
			{
				BigEndianReader.ReadInt16Raw(reader);
			}
			this.metricDataFormat = BigEndianReader.ReadInt16Raw(reader);
			// Read unsigned into an int, so counts up to 65535 stay positive instead of wrapping
			// as a short would.
			this.numberOfHMetrics = BigEndianReader.ReadUInt16(reader);
		}

		private int version;

		private short ascender;

		private short descender;

		private short lineGap;

		private short advanceWidthMax;

		private short minLeftSideBearing;

		private short minRightSideBearing;

		private short xMaxExtent;

		private short caretSlopeRise;

		private short caretSlopeRun;

		private short metricDataFormat;

		private int numberOfHMetrics;
	}
}
