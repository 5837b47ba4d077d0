/*
 * Holds a record header's kind, data length and data offset, with accessors for the kind and
 * offset. ReadData fills all three fields from a BinaryDataReader, and UpdateData is an empty
 * virtual method that subclasses can override.
 */
using BitIO;
using fic604oxe0I1jTUo3dG;

namespace pJqnpnoTO2PFdwmnCW0
{
    internal class RecordHeader
    {
        protected YdRPoto8uwcym5XtL3j kind;
        protected uint dataLength;
        protected uint dataOffset;

        internal RecordHeader()
        {
        }

        internal uint GetOffset()
        {
            return dataOffset;
        }

        internal void SetOffset(uint value)
        {
            dataOffset = value;
        }

        internal YdRPoto8uwcym5XtL3j GetKind()
        {
            return kind;
        }

        internal void SetKind(YdRPoto8uwcym5XtL3j value)
        {
            kind = value;
        }

        internal virtual void ReadData(byte indexBase, BinaryDataReader r)
        {
            this.kind = (YdRPoto8uwcym5XtL3j)r.ReadByte();
            this.dataLength = r.ReadBits(24);
            this.dataOffset = r.ReadBits(24);
            // The trailing byte and 24 bits are read and discarded, so one header takes
            // 8+24+24+8+24 = 88 bits. The indexBase parameter is not used here.
            r.ReadByte();
            r.ReadBits(24);
        }

        internal virtual void UpdateData(byte indexBase)
        {
        }
    }
}
