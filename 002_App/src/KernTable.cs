/*
 * Parses a kern table at its directory offset. It reads two 16-bit big-endian fields, version then
 * subtable count, and then parses that many subtables one after another from the current stream
 * position.
 */
using System;
using System.IO;
using Tree.Binary;

internal class KernTable : SubTable
{
    private int version;
    private int subtableCount;
    private KernSubtable[] subtables;

    public virtual int SubtableCount
    {
        get
        {
            return subtableCount;
        }

    }

    public virtual int Type
    {
        get
        {
            // 'kern'
            return 0x6B65726E;
        }

    }

    protected internal KernTable(TableDirectoryEntry entry, BinaryReader f)
    {
        f.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
        version = BigEndianReader.ReadUInt16(f);
        subtableCount = BigEndianReader.ReadUInt16(f);
        subtables = new KernSubtable[subtableCount];
        // No seek happens between iterations, so each Create call starts wherever the previous one
        // left the reader.
        for (int i = 0; i < subtableCount; i++)
        {
            subtables[i] = KernSubtable.Create(f);
        }
    }

    internal virtual KernSubtable GetSubtable(int index)
    {
        return subtables[index];
    }
}
