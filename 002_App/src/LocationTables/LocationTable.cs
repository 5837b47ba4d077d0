/*
 * Holds the raw bytes of a glyph location table and decodes them into glyphCount + 1 big-endian
 * offsets, in short (2-byte) or long (4-byte) form. GetOffset returns one offset scaled to a byte
 * position. GlyphTable subtracts consecutive offsets to get each glyph's length.
 */
namespace LocationTables
{
    using System.IO;
    using System.Runtime.CompilerServices;
    using TableDirectory;

    internal class LocationTable : SubTable
    {
        private byte[] data;
        private int[] offsets;
        private short scale;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal LocationTable(TableDirectoryEntry entry, BinaryReader reader)
        {
            reader.BaseStream.Seek((long)entry.Offset, SeekOrigin.Begin);
            data = reader.ReadBytes(entry.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Decode(int glyphCount, bool shortFormat)
        {
            if (data == null || glyphCount < 0)
            {
                return;
            }
            int entrySize = shortFormat ? 2 : 4;
            // Clamps the count to what the bytes hold. For example, 10 bytes in short form give 5
            // entries, so at most 4 glyphs. If there is not even one entry, the table stays
            // undecoded.
            if (glyphCount > (data.Length / entrySize) - 1)
            {
                glyphCount = (data.Length / entrySize) - 1;
                if (glyphCount < 0)
                {
                    data = null;
                    return;
                }
            }
            offsets = new int[glyphCount + 1];
            MemoryStream stream = new MemoryStream(data);
            if (shortFormat)
            {
                // Short entries are stored halved and doubled on the way out, so a stored 50
                // becomes byte offset 100.
                scale = 2;
                for (int i = 0; i <= glyphCount; i++)
                {
                    offsets[i] = (stream.ReadByte() << 8) | stream.ReadByte();
                }
            }
            else
            {
                scale = 1;
                for (int j = 0; j <= glyphCount; j++)
                {
                    offsets[j] = ((stream.ReadByte() << 24) | (stream.ReadByte() << 16)) | ((stream.ReadByte() << 8) | stream.ReadByte());
                }
            }
            data = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int GetOffset(int index)
        {
            if (offsets == null || index < 0 || index >= offsets.Length)
            {
                // A missing table or an out-of-range index returns 0. This gives the affected
                // glyph a non-positive length, which GlyphTable rejects.
                return 0;
            }
            return offsets[index] * scale;
        }

        public virtual int Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0x6C6F6361;
            }
        }
    }
}
