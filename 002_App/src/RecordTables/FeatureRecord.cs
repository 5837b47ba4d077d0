/*
 * Reads one feature record, a big-endian 32-bit tag followed by a 16-bit offset, from the reader's
 * current position. Both values are exposed read-only.
 */
namespace RecordTables
{
    using System.IO;
    using System.Runtime.CompilerServices;
    using Tree.Binary;

    internal class FeatureRecord
    {
        private int tag;
        private int offset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FeatureRecord(BinaryReader reader)
        {
            tag = BigEndianReader.ReadInt32(reader);
            // The unsigned read keeps the offset within 0..65535. The reader ends six bytes past
            // where it began.
            offset = BigEndianReader.ReadUInt16(reader);
        }

        internal virtual int Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tag;
            }
        }

        internal virtual int Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return offset;
            }
        }
    }
}
