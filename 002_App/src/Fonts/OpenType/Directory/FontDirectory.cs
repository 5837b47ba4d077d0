namespace Fonts.OpenType.Directory
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    
    
    internal class FontDirectory
    {
        
        private int version;
        
        private short numTables;
        
        private short searchRange;
        
        private short entrySelector;
        
        private short rangeShift;
        
        private DirectoryEntry[] tableRecords;
        
        internal FontDirectory(BinaryReader br)
        {
            int index;
            this.version = SwfReadHelper.ReadInt(br);
            this.numTables = SwfReadHelper.ReadShort(br);
            this.searchRange = SwfReadHelper.ReadShort(br);
            this.entrySelector = SwfReadHelper.ReadShort(br);
            this.rangeShift = SwfReadHelper.ReadShort(br);
            this.tableRecords = new DirectoryEntry[((int)(this.numTables))];
            for (index = 0; (index < this.numTables); index = (index + 1))
            {
                this.tableRecords[index] = new DirectoryEntry(br);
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
        
        internal virtual DirectoryEntry GetTableRecord(int index)
        {
            return this.tableRecords[index];
        }
        
        internal virtual DirectoryEntry FindTableByTag(int tag)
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
