namespace Fonts.OpenType.Gsub
{
    using System;
    using System.IO;
    using System.Runtime.CompilerServices;
    
    
    internal class GsubTable : OpenTypeTable, ILookupSubtableFactory
    {
        
        private ScriptListTable scriptList;
        
        private FeatureListTable featureList;
        
        private LookupListTable lookupList;
        
        protected internal GsubTable(DirectoryEntry directoryEntry, BinaryReader br)
        {
            int scriptListOffset;
            int featureListOffset;
            int lookupListOffset;
            br.BaseStream.Seek(((long)(directoryEntry.Offset)), System.IO.SeekOrigin.Begin);
            SwfReadHelper.ReadFixed(br);
            scriptListOffset = SwfReadHelper.ReadUShort(br);
            featureListOffset = SwfReadHelper.ReadUShort(br);
            lookupListOffset = SwfReadHelper.ReadUShort(br);
            this.scriptList = new ScriptListTable(br, (directoryEntry.Offset + scriptListOffset));
            this.featureList = new FeatureListTable(br, (directoryEntry.Offset + featureListOffset));
            this.lookupList = new LookupListTable(br, (directoryEntry.Offset + lookupListOffset), this);
        }
        
        public virtual int Type
        {
            get
            {
                return 1196643650;
            }
        }
        
        internal virtual ScriptListTable ScriptList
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
        
        internal virtual LookupListTable LookupList
        {
            get
            {
                return this.lookupList;
            }
        }
        
        public virtual LookupSubtable ReadSubtable(int lookupType, BinaryReader reader, int offset)
        {
            LookupSubtable subtable;
            int type;
            subtable = null;
            type = lookupType;
            switch (type)
            {
                case 1:
                    subtable = SingleSubstitution.Read(reader, offset);
                    break;
                case 4:
                    subtable = LigatureSubstitution.Read(reader, offset);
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
