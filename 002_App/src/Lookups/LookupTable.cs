/*
 * Reads one lookup header at an absolute offset: type, flags, subtable count, then that many
 * 16-bit offsets relative to the header start. It then has the factory build each subtable at the
 * header offset plus its relative offset.
 */
using System;
using System.IO;
using orf7CiHZ8ktP7UXV6ax;
using Tree.Binary;

namespace Lookups
{
internal class LookupTable
{
    internal const int Size2 = 2;
    internal const int Size4 = 4;
    internal const int Size8 = 8;
    internal const int HighByteMask = 65280;
    private int type;
    private int flags;
    private int subtableCount;
    private int[] subtableOffsets;
    private LookupSubtable[] subtables;

    internal virtual int Type
    {
        get
        {
            return type;
        }

    }

    internal virtual int SubtableCount
    {
        get
        {
            return subtableCount;
        }

    }

    internal LookupTable(Fonts.ILookupSubtableFactory parent, BinaryReader r, int offset)
    {
        r.BaseStream.Seek(offset, SeekOrigin.Begin);
        type = BigEndianReader.ReadUInt16(r);
        flags = BigEndianReader.ReadUInt16(r);
        subtableCount = BigEndianReader.ReadUInt16(r);
        subtableOffsets = new int[subtableCount];
        subtables = new LookupSubtable[subtableCount];
        // All offsets are collected in one pass while the reader still sits right after the
        // header, because the second loop hands the reader to the factory.
        for (int i = 0; i < subtableCount; i++)
        {
            subtableOffsets[i] = BigEndianReader.ReadUInt16(r);
        }
        for (int i = 0; i < subtableCount; i++)
        {
            // Offsets are relative to this lookup: a lookup at 1000 with a subtable offset of 8
            // gives an absolute 1008. The lookup type is passed so the factory can choose the
            // subtable kind.
            subtables[i] = parent.ReadSubtable(type, r, offset + subtableOffsets[i]);
        }
    }

    internal virtual LookupSubtable GetSubtable(int index)
    {
        return subtables[index];
    }
}
}
