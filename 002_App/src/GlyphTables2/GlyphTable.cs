/*
 * Holds the raw bytes of a glyph table. Decode takes a glyph count and an already decoded
 * LocationTable, and turns each glyph's byte range into a simple or composite glyph object. It
 * then drops the raw bytes. The location table must be decoded first, because its consecutive
 * offsets give each glyph's start and length. After decoding, GetGlyph returns the built glyph, or
 * null for an out-of-range index or a skipped range.
 */
namespace GlyphTables2
{
    using Glyphs;
    using LocationTables;
    using System.IO;
    using System.Runtime.CompilerServices;
    using TableDirectory;

    internal class GlyphTable : SubTable
    {
        private byte[] data;
        private Glyph[] glyphs;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal GlyphTable(TableDirectoryEntry entry, BinaryReader reader)
        {
            // Seeks to the entry's absolute offset. At end of stream, ReadBytes can return fewer
            // than Length bytes.
            reader.BaseStream.Seek((long)entry.Offset, SeekOrigin.Begin);
            data = reader.ReadBytes(entry.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Decode(int glyphCount, LocationTable locations)
        {
            // A second call does nothing, because a finished decode sets data to null.
            if (data == null)
            {
                return;
            }
            glyphs = new Glyph[glyphCount];
            MemoryStream stream = new MemoryStream(data);
            // First pass builds the simple glyphs (non-negative contour count); the second pass
            // builds the composite ones (negative count). Those in the second pass refer back
            // through this table to glyphs the first pass already built.
            for (int i = 0; i < glyphCount; i++)
            {
                int start = locations.GetOffset(i);
                int length = locations.GetOffset(i + 1) - start;
                if (IsGlyphInRange(start, length))
                {
                    stream.Position = start;
                    // The first two bytes of each glyph are a signed big-endian contour count. For
                    // example, bytes 0xFF 0xFF cast to -1, which marks a composite.
                    short contourCount = (short)((stream.ReadByte() << 8) | stream.ReadByte());
                    if (contourCount >= 0)
                    {
                        glyphs[i] = new SimpleGlyphs.SimpleGlyph(this, contourCount, stream);
                    }
                }
                else
                {
                    glyphs[i] = null;
                }
            }
            for (int j = 0; j < glyphCount; j++)
            {
                int start = locations.GetOffset(j);
                int length = locations.GetOffset(j + 1) - start;
                if (IsGlyphInRange(start, length))
                {
                    stream.Position = start;
                    short contourCount = (short)((stream.ReadByte() << 8) | stream.ReadByte());
                    if (contourCount < 0)
                    {
                        glyphs[j] = new CompositeGlyphs.CompositeGlyph(this, stream);
                    }
                }
                else
                {
                    glyphs[j] = null;
                }
            }
            data = null;
        }

        private bool IsGlyphInRange(int start, int length)
        {
            // Rejects zero-length entries, such as equal consecutive offsets, and ranges outside
            // the data. For example, with 100 bytes, start 90 and length 20 fails because only 10
            // bytes remain.
            return length > 0 && start >= 0 && start < data.Length && length <= data.Length - start;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual Glyph GetGlyph(int index)
        {
            if (glyphs == null || index < 0 || index >= glyphs.Length)
            {
                return null;
            }
            return glyphs[index];
        }

        public virtual int Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return 0x676C7966;
            }
        }
    }
}
