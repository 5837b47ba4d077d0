/*
 * Reads a six-byte directory entry from a big-endian stream: a 32-bit tag, then an unsigned 16-bit
 * offset, in that order.
 */
namespace TableDirectory
{
using System.IO;
using System.Runtime.CompilerServices;

using Tree.Binary;

internal class TableRecord
{
    private int tag;

    private int offset;

    internal virtual int Tag
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return tag;
        }
    }

    internal virtual int Offset
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return offset;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal TableRecord(BinaryReader reader)
    {
        // The tag keeps its four bytes as one int, not as text.
        tag = BigEndianReader.ReadInt32(reader);
        offset = BigEndianReader.ReadUInt16(reader);
    }
}
}
