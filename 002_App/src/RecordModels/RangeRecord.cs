/*
 * Holds one range entry read from a binary stream. The constructor reads a left bound, a right
 * bound and a 16-bit value, in that order. Afterwards the fields can only be read, through the
 * virtual getters.
 */
using System.IO;

namespace RecordModels
{
    internal class RangeRecord
    {
        private int left;
        private int right;
        private short value;

        internal virtual int Left
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return left;
            }
        }

        internal virtual int Right
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return right;
            }
        }

        internal virtual short Value
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return value;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal RangeRecord(BinaryReader reader)
        {
            // The three reads consume the stream in this exact order. Swapping any two would
            // misassign these fields and shift the position for everything read after this record.
            left = Tree.Binary.BigEndianReader.ReadUInt16(reader);
            right = Tree.Binary.BigEndianReader.ReadUInt16(reader);
            // The value is kept as a signed short, while both bounds are held in ints.
            value = Tree.Binary.BigEndianReader.ReadInt16Raw(reader);
        }
    }
}
