/*
 * Reads an OpenType glyph substitution table header. It seeks to the table's offset, skips the
 * 32-bit version and reads three 16-bit offsets relative to the table start, then builds the
 * script list, feature list and lookup list from them. The table passes itself to the lookup list
 * as the ILookupSubtableFactory, so the lookup list calls back into ReadSubtable to build each
 * subtable by lookup type.
 */
namespace Fonts.OpenType.Gsub
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    using orf7CiHZ8ktP7UXV6ax;
    using Tree.Binary;
    
    
    internal class GsubTable : SubTable, ILookupSubtableFactory
    {
        
        private ScriptListTables.ScriptList scriptList;
        
        private FeatureListTable featureList;
        
        private GlyphTables.GlyphTable lookupList;
        
        protected internal GsubTable(TableDirectoryEntry directoryEntry, BinaryReader br)
        {
            int scriptListOffset;
            int featureListOffset;
            int lookupListOffset;
            // The seek moves the shared reader, and its earlier position is not restored after
            // construction.
            br.BaseStream.Seek(((long)(directoryEntry.Offset)), System.IO.SeekOrigin.Begin);
            BigEndianReader.ReadInt32(br);
            scriptListOffset = BigEndianReader.ReadUInt16(br);
            featureListOffset = BigEndianReader.ReadUInt16(br);
            lookupListOffset = BigEndianReader.ReadUInt16(br);
            // Each offset is added to directoryEntry.Offset to get an absolute stream position;
            // for example, a table at 1000 with scriptListOffset 10 is read from 1010.
            this.scriptList = new ScriptListTables.ScriptList(br, (directoryEntry.Offset + scriptListOffset));
            this.featureList = new FeatureListTable(br, (directoryEntry.Offset + featureListOffset));
            this.lookupList = new GlyphTables.GlyphTable(br, (directoryEntry.Offset + lookupListOffset), this);
        }
        
        public virtual int Type
        {
            get
            {
                // Every instance returns the same constant.
                return 1196643650;
            }
        }
        
        internal virtual ScriptListTables.ScriptList ScriptList
        {
            get
            {
                return this.scriptList;
            }
        }
        
        internal virtual FeatureListTable FeatureList
        {
            get
            {
                return this.featureList;
            }
        }
        
        internal virtual GlyphTables.GlyphTable LookupList
        {
            get
            {
                return this.lookupList;
            }
        }
        
        /// <summary>
        /// Only lookup types 1 and 4 produce a subtable. Types 5, 6 and every other type return
        /// null, so callers must allow null results.
        /// </summary>
        public virtual LookupSubtable ReadSubtable(int lookupType, BinaryReader reader, int offset)
        {
            LookupSubtable subtable;
            int type;
            subtable = null;
            type = lookupType;
            switch (type)
            {
                case 1:
                    subtable = FontTables.FontTable.ReadTable(reader, offset);
                    break;
                case 4:
                    subtable = CmapReading.CmapSubtable.Read(reader, offset);
                    break;
                case 5:
                    break;
                case 6:
                    break;
                default:
                    break;
            }
            return subtable;
        }
        
        public override string ToString()
        {
            return StringDecoder.Decode("RwBTAFUAQgA=");
        }
        
        static GsubTable()
        {
        }
    }
}
