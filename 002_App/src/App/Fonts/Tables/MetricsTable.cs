/*
 * Holds a table's raw bytes until Decode unpacks them into packed 32-bit metric records followed
 * by a list of 16-bit bearings. The getters then look up a glyph's advance and bearing, and return
 * 0 until Decode has run.
 */
namespace App.Fonts.Tables
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;

    internal class MetricsTable : SubTable
    {
        private byte[] rawData;
        private int[] longMetrics;
        private short[] leftSideBearings;

        public virtual int Type
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                0x686d7478;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal MetricsTable(TableDirectoryEntry entry, BinaryReader reader)
        {
            reader.BaseStream.Seek((long) entry.Offset, SeekOrigin.Begin);
            // Only the bytes are kept here; parsing waits for Decode, which needs the two counts
            // passed in by its caller.
            this.rawData = reader.ReadBytes(entry.Length);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual int GetAdvanceWidth(int glyphIndex)
        {
            if (this.longMetrics == null)
            {
                return 0;
            }
            if (glyphIndex < this.longMetrics.Length)
            {
                // The high 16 bits hold the advance, so a record 0x01F4FFF6 gives 0x01F4, which is
                // 500.
                return (this.longMetrics[glyphIndex] >> 0x10);
            }
            // Glyphs past the last full record reuse that record's advance.
            return (this.longMetrics[this.longMetrics.Length - 1] >> 0x10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual void Decode(int metricCount, int bearingCount)
        {
            if (this.rawData != null)
            {
                this.longMetrics = new int[metricCount];
                MemoryStream stream = new MemoryStream(this.rawData);
                for (int i = 0; i < metricCount; i++)
                {
                    // Each record is four bytes assembled big-endian, with the first byte in the
                    // top 8 bits.
                    this.longMetrics[i] = ((stream.ReadByte() << 0x18) | (stream.ReadByte() << 0x10)) | ((stream.ReadByte() << 8) | stream.ReadByte());
                }
                if (bearingCount > 0)
                {
                    this.leftSideBearings = new short[bearingCount];
                    for (int j = 0; j < bearingCount; j++)
                    {
                        this.leftSideBearings[j] = (short) ((stream.ReadByte() << 8) | stream.ReadByte());
                    }
                }
                // Clearing the bytes makes any later Decode call do nothing, so the counts from
                // the first call win.
                this.rawData = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual short GetLeftSideBearing(int glyphIndex)
        {
            if (this.longMetrics == null)
            {
                return 0;
            }
            if (glyphIndex < this.longMetrics.Length)
            {
                // The low 16 bits cast to short keep their sign, so 0x01F4FFF6 gives -10.
                return (short) (this.longMetrics[glyphIndex] & 0xffff);
            }
            // Past the full records, bearings come from the separate array counted from its start:
            // with 3 records, glyph 5 reads element 2.
            return this.leftSideBearings[glyphIndex - this.longMetrics.Length];
        }
    }
}
