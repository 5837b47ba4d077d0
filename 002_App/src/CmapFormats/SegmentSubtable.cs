/*
 * Parses a format-1 subtable whose header lists offsets, relative to the subtable start, to one
 * format table and to a run of offset tables, then seeks to each one and reads it.
 */
namespace CmapFormats
{
using System.IO;
using System.Runtime.CompilerServices;

using CmapReading;
using FormatTables;
using Tree.Binary;

internal class SegmentSubtable : CmapSubtable
{
    private int formatOffset;

    private int count;

    private int[] subtableOffsets;

    private FormatTable formatTable;

    private OffsetTableFormat.OffsetTable[] offsetTables;

    internal virtual int Format
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return 1;
        }
    }

    /// <summary>
    /// Expects the reader just past the format field, where CmapSubtable.Read leaves it. With a
    /// count of 0 both arrays stay empty, but the format table is still read.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal SegmentSubtable(BinaryReader reader, int offset)
    {
        formatOffset = BigEndianReader.ReadUInt16(reader);
        count = BigEndianReader.ReadUInt16(reader);
        subtableOffsets = new int[count];
        offsetTables = new OffsetTableFormat.OffsetTable[count];
        for (int i = 0; i < count; i++)
        {
            subtableOffsets[i] = BigEndianReader.ReadUInt16(reader);
        }

        // This seek leaves the header, so every header field must be read first; offset 100 with
        // formatOffset 12 reads at 112.
        reader.BaseStream.Seek(offset + formatOffset, SeekOrigin.Begin);
        formatTable = FormatTable.Read(reader);
        for (int i = 0; i < count; i++)
        {
            offsetTables[i] = new OffsetTableFormat.OffsetTable(reader, offset + subtableOffsets[i]);
        }
    }
}
}
