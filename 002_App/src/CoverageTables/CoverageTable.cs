/*
 * Reads a big-endian list of 16-bit glyph IDs, given as a count followed by that many IDs. Lookups
 * return an ID's position in that list, and the table reports itself as format 1.
 */
namespace CoverageTables
{
    using FormatTables;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Tree.Binary;

    internal class CoverageTable : FormatTable
    {
        private int count;
        private int[] glyphIds;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal CoverageTable(BinaryReader reader)
        {
            // Reads from the reader's current position. Nothing here seeks or reads a format field
            // before the count.
            count = BigEndianReader.ReadUInt16(reader);
            glyphIds = new int[count];
            for (int i = 0; i < count; i++)
            {
                glyphIds[i] = BigEndianReader.ReadUInt16(reader);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override int IndexOf(int glyphId)
        {
            // This is a linear scan in stored order. If an ID appears twice, the first index wins,
            // and an absent ID gives -1.
            for (int i = 0; i < count; i++)
            {
                if (glyphIds[i] == glyphId)
                {
                    return i;
                }
            }
            return -1;
        }

        internal override int Format
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 1;
            }
        }
    }
}
