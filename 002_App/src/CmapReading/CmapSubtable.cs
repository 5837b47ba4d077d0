/*
 * Seeks to an absolute offset and dispatches on the 16-bit format found there. Only format 1
 * yields a subtable; any other format returns null, which callers must check.
 */
namespace CmapReading
{
using System.IO;
using System.Runtime.CompilerServices;

using orf7CiHZ8ktP7UXV6ax;
using Tree.Binary;

internal abstract class CmapSubtable : LookupSubtable
{
    [MethodImpl(MethodImplOptions.NoInlining)] internal static CmapSubtable Read(System.IO.BinaryReader reader, int offset)
    {
        CmapSubtable subtable = null;
        reader.BaseStream.Seek(offset, System.IO.SeekOrigin.Begin);
        int format = BigEndianReader.ReadUInt16(reader);
        if (format == 1)
        {
            subtable = new CmapFormats.SegmentSubtable(reader, offset);
        }

        return subtable;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] protected CmapSubtable()
    {
    }
}
}
