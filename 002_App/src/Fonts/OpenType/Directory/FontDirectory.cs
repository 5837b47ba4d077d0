/*
 * Parses the table directory of an OpenType font from a big-endian reader and looks up its table
 * records. The constructor reads the five header fields, then lets one TableDirectoryEntry per
 * table read its record from the same reader, in file order. The properties only return the stored
 * header fields, and lookups search the stored records.
 */
namespace Fonts.OpenType.Directory
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Tree.Binary;
    
    
    internal class FontDirectory
    {
        
        private int version;
        
        private short numTables;
        
        private short searchRange;
        
        private short entrySelector;
        
        private short rangeShift;
        
        private TableDirectoryEntry[] tableRecords;
        
        /// <summary>
        /// The reader must already be positioned at the directory. numTables is read as a signed
        /// 16-bit value, so a count above 32767 comes out negative and the array allocation throws
        /// OverflowException. A count of zero gives an empty directory.
        /// </summary>
        internal FontDirectory(BinaryReader br)
        {
            int index;
            this.version = BigEndianReader.ReadInt32(br);
            this.numTables = BigEndianReader.ReadInt16(br);
            this.searchRange = BigEndianReader.ReadInt16(br);
            this.entrySelector = BigEndianReader.ReadInt16(br);
            this.rangeShift = BigEndianReader.ReadInt16(br);
            this.tableRecords = new TableDirectoryEntry[((int)(this.numTables))];
            for (index = 0; (index < this.numTables); index = (index + 1))
            {
                this.tableRecords[index] = new TableDirectoryEntry(br);
            }
        }
        
        internal virtual short EntrySelector
        {
            get
            {
                return this.entrySelector;
            }
        }
        
        internal virtual short NumTables
        {
            get
            {
                return this.numTables;
            }
        }
        
        internal virtual short RangeShift
        {
            get
            {
                return this.rangeShift;
            }
        }
        
        internal virtual short SearchRange
        {
            get
            {
                return this.searchRange;
            }
        }
        
        internal virtual int Version
        {
            get
            {
                return this.version;
            }
        }
        
        internal virtual TableDirectoryEntry GetTableRecord(int index)
        {
            // There is no check beyond the array's own, so an index outside 0 to NumTables-1
            // throws IndexOutOfRangeException.
            return this.tableRecords[index];
        }
        
        /// <summary>
        /// Linear scan in file order. Returns the first record whose Tag equals tag, or null when
        /// none matches.
        /// </summary>
        internal virtual TableDirectoryEntry FindTableByTag(int tag)
        {
            int index;
            index = 0;
            for (
            ; (index < this.numTables); 
            index = (index + 1))
            {
                if ((this.tableRecords[index].Tag == tag))
                {
                    return this.tableRecords[index];
                }
            }
            return null;
        }
        
        static FontDirectory()
        {
        }
    }
}
