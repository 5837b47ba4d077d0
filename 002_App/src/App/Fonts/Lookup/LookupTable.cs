/*
 * Reads a table of 16-bit values at a given stream offset (a format value, a count, then that many
 * entries) and exposes the count and each entry by index.
 */
namespace App.Fonts.Lookup
{
    using System.IO;
    using System.Runtime.CompilerServices;
    using Tree.Binary;

    internal class LookupTable
    {
        private int format;
        private int count;
        private int[] entries;

        internal virtual int LookupCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal LookupTable(BinaryReader reader, int offset)
        {
            // Seeks from the stream start, so the reader's earlier position does not matter, and
            // the reader is left after the last entry.
            reader.BaseStream.Seek((long) offset, SeekOrigin.Begin);
            this.format = BigEndianReader.ReadUInt16(reader);
            this.count = BigEndianReader.ReadUInt16(reader);
            // A count of zero gives an empty array, and GetEntry then throws
            // IndexOutOfRangeException for any index.
            this.entries = new int[this.count];
            for (int i = 0; i < this.count; i++)
            {
                this.entries[i] = BigEndianReader.ReadUInt16(reader);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int GetEntry(int index) => 
            this.entries[index];
    }
}
