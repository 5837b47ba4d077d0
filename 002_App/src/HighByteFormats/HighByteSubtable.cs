/*
 * Reads a format-2 record: a 16-bit count followed by that many jWAwdisBkc4cXNCFnYh entries, each
 * parsed in turn from the same reader.
 */
namespace HighByteFormats
{
using System.IO;
using System.Runtime.CompilerServices;

using Tree.Binary;
using wsMK5OrEIbPqYN6JE0C;

internal class HighByteSubtable : ContentRecord
{
    private int subHeaderCount;

    private jWAwdisBkc4cXNCFnYh[] subHeaders;

    internal override int Format
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return 2;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal HighByteSubtable(BinaryReader reader)
    {
        // The reader must sit at the count; a count of 0 leaves an empty array.
        subHeaderCount = BigEndianReader.ReadUInt16(reader);
        subHeaders = new jWAwdisBkc4cXNCFnYh[subHeaderCount];
        for (int i = 0; i < subHeaderCount; i++)
        {
            subHeaders[i] = new jWAwdisBkc4cXNCFnYh(reader);
        }
    }
}
}
