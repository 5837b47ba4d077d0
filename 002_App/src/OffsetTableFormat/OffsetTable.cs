/*
 * Reads a table that begins with a count followed by that many offsets, then seeks to each offset
 * in turn and builds one GlyphTables3.Record at that position.
 */
namespace OffsetTableFormat 
{
 
internal class OffsetTable{
 
  private int count;

  private int[] offsets;
  private GlyphTables3.Record[] records;
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal OffsetTable(System.IO.BinaryReader reader, int tableOffset)
    {
        reader.BaseStream.Seek((long)tableOffset, System.IO.SeekOrigin.Begin);
        count = Tree.Binary.BigEndianReader.ReadUInt16(reader);
        offsets = new int[count];
        records = new GlyphTables3.Record[count];
        for (int i = 0; i < count; i++)
        {
            offsets[i] = Tree.Binary.BigEndianReader.ReadUInt16(reader);
        }
        // All offsets are read first, because reading each record moves the stream position away
        // from the offset list.
        for (int i = 0; i < count; i++)
        {
            // Offsets are relative to the table start, so offset 4 in a table at byte 100 reads
            // its record at byte 104.
            reader.BaseStream.Seek((long)(tableOffset + offsets[i]), System.IO.SeekOrigin.Begin);
            records[i] = new GlyphTables3.Record(reader);
        }
    }
}
 
}
