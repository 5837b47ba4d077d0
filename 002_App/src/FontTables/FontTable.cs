/*
 * Abstract base for subtables that map a glyph ID to a value. Its factory seeks to an absolute
 * offset, reads the big-endian 16-bit format number there, and builds the matching format 1 or
 * format 2 subclass.
 */
namespace FontTables
{
    using BinaryRecords2;
    using Format2Tables;
    using orf7CiHZ8ktP7UXV6ax;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Tree.Binary;

    internal abstract class FontTable : LookupSubtable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static FontTable ReadTable(BinaryReader reader, int offset)
        {
            FontTable table = null;
            reader.BaseStream.Seek((long)offset, SeekOrigin.Begin);
            int format = BigEndianReader.ReadUInt16(reader);
            // Any other format returns null, so callers must check the result. Each subclass
            // constructor starts with the reader just past the format field.
            if (format == 1)
            {
                table = new Format1Table(reader, offset);
            }
            else if (format == 2)
            {
                table = new Format2Table(reader, offset);
            }
            return table;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected FontTable()
        {
        }

        internal abstract int Format { get; }

        internal abstract int Lookup(int glyphId);
    }
}
