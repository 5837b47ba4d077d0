/*
 * Holds a table's raw bytes, read from the directory entry's offset for exactly the entry's length
 * by the base-class reader.
 */
using System;
using System.IO;

internal class PrepTable : FontTableBase, SubTable
{
    public virtual int Type
    {
        get
        {
            // 'prep'
            return 0x70726570;
        }

    }

    internal PrepTable(TableDirectoryEntry entry, BinaryReader reader)
    {
        reader.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
        ReadData(reader, entry.Length);
    }
}
