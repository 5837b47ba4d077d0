/*
 * Reads a font table's raw bytes by seeking to the directory entry's offset and passing the
 * entry's length to the base-class reader.
 */
using System;
using System.IO;

internal class FeatureTable : FontTableBase, SubTable
{
    public virtual int Type
    {
        get
        {
            // 'fpgm'
            return 0x6670676D;
        }

    }

    protected internal FeatureTable(TableDirectoryEntry entry, BinaryReader reader)
    {
        reader.BaseStream.Seek(entry.Offset, SeekOrigin.Begin);
        ReadData(reader, entry.Length);
    }
}
