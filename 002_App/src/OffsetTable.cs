/*
 * Parses a font's offset table: a 32-bit version, four 16-bit header fields, then numTables
 * directory records read back to back. FindTableRecord scans those records linearly by tag and
 * returns null when none matches.
 */
using System;
using System.IO;
using Tree.Binary;

internal class OffsetTable
{
    private int version;
    private short numTables;
    private short searchRange;
    private short entrySelector;
    private short rangeShift;
    private TableDirectoryEntry[] tableRecords;

    internal virtual short EntrySelector
    {
        get
        {
            return entrySelector;
        }
    }

    internal virtual short NumTables
    {
        get
        {
            return numTables;
        }
    }

    internal virtual short RangeShift
    {
        get
        {
            return rangeShift;
        }
    }

    internal virtual short SearchRange
    {
        get
        {
            return searchRange;
        }
    }

    internal virtual int Version
    {
        get
        {
            return version;
        }
    }

    internal OffsetTable(BinaryReader r)
    {
        version = BigEndianReader.ReadUInt32(r);
        // numTables is read as a signed 16-bit value, so a count above 32767 becomes negative and
        // the array allocation below throws.
        numTables = BigEndianReader.ReadInt16(r);
        // FindTableRecord scans linearly and does not consult searchRange, entrySelector or
        // rangeShift.
        searchRange = BigEndianReader.ReadInt16(r);
        entrySelector = BigEndianReader.ReadInt16(r);
        rangeShift = BigEndianReader.ReadInt16(r);
        tableRecords = new TableDirectoryEntry[numTables];
        // Records follow the header with no seek, so the reader must be at the start of the offset
        // table when this constructor runs.
        for (int i = 0; i < numTables; i++)
        {
            tableRecords[i] = new TableDirectoryEntry(r);
        }
    }

    internal virtual TableDirectoryEntry GetTableRecord(int index)
    {
        return tableRecords[index];
    }

    internal virtual TableDirectoryEntry FindTableRecord(int tag)
    {
        // The first match wins, so a duplicated tag returns the earlier record. A tag that is
        // absent, such as 0x6B65726E in a font without it, returns null.
        for (int i = 0; i < numTables; i++)
        {
            if (tableRecords[i].Tag == tag)
            {
                return tableRecords[i];
            }
        }
        return null;
    }
}
