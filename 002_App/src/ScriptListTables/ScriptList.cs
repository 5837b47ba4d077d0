/*
 * Parses a big-endian script list at an absolute offset. The list holds a count, then that many
 * tag-and-offset records, then the script table each record points to, placed relative to the
 * list's start. FindScript packs a four-character tag into 32 bits and returns the first matching
 * script table, or null.
 */
namespace ScriptListTables
{
    using ScriptTables;
    using Scripts;
    using System.IO;
    using System.Runtime.CompilerServices;
    using Tree.Binary;

    internal class ScriptList
    {
        private int count;
        private ScriptRecord[] records;
        private ScriptTable[] scripts;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ScriptList(BinaryReader reader, int offset)
        {
            reader.BaseStream.Seek((long)offset, SeekOrigin.Begin);
            count = BigEndianReader.ReadUInt16(reader);
            records = new ScriptRecord[count];
            scripts = new ScriptTable[count];
            for (int i = 0; i < count; i++)
            {
                records[i] = new ScriptRecord(reader);
            }
            // The records sit back to back after the count, so they are read in one pass first.
            // Each script table is then built at the list offset plus its record's relative
            // offset.
            for (int j = 0; j < count; j++)
            {
                scripts[j] = new ScriptTable(reader, offset + records[j].Offset);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual ScriptRecord GetRecord(int index)
        {
            // There is no bounds check here, so an index outside 0..ScriptCount-1 throws from the
            // array access.
            return records[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual ScriptTable FindScript(string tagName)
        {
            if (tagName.Length != 4)
            {
                return null;
            }
            // Packs the characters big-endian, so the tag "latn" becomes 0x6C61746E.
            int tag = ((tagName[0] << 24) | (tagName[1] << 16)) | ((tagName[2] << 8) | tagName[3]);
            for (int i = 0; i < count; i++)
            {
                if (records[i].Tag == tag)
                {
                    return scripts[i];
                }
            }
            return null;
        }

        internal virtual int ScriptCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return count;
            }
        }
    }
}
