/*
 * Reads one script record, a big-endian 32-bit tag and a 16-bit offset, from the reader's current
 * position. ScriptList reads these in sequence and adds each offset to the list's start.
 */
namespace ScriptTables
{
    using System.IO;
    using System.Runtime.CompilerServices;
    using Tree.Binary;

    internal class ScriptRecord
    {
        private int tag;
        private int offset;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal ScriptRecord(BinaryReader reader)
        {
            tag = BigEndianReader.ReadInt32(reader);
            // The unsigned read keeps the offset within 0..65535, so a script table lies at most
            // that many bytes past the list start.
            offset = BigEndianReader.ReadUInt16(reader);
        }

        internal virtual int Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return tag;
            }
        }

        internal virtual int Offset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return offset;
            }
        }
    }
}
