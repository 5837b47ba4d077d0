/*
 * Reads, sizes and writes a binary record whose first byte is a tag that decides which optional
 * parts follow it. ReadData, ComputeSize and WriteData repeat the same three tag tests in the same
 * order: tag 0 with two colors, tags 16 and 18 with two matrices and an extension, tags 64 to 67
 * with a length and two matrices. Those tests must stay in step, or a written record won't read
 * back and its size won't match its bytes. Subclasses supply only the XML form through Serialize.
 */
using System.Xml;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Protocol.Records
{
    internal abstract class TypedRecord : XmlPersistence.IXmlPersistable
    {
        /// <summary>
        /// Picks which of the fields below are used; any tag outside the three groups makes the
        /// record just this one byte.
        /// </summary>
        protected byte Tag;
        protected ArgbColor Header;
        protected ArgbColor Trailer;
        protected TransformMatrix LeftPayload;
        protected TransformMatrix RightPayload;
        protected Extension ExtensionPart;
        protected ushort Length;
        protected TransformMatrix StartTransform;
        protected TransformMatrix EndTransform;

        public abstract void Serialize(XmlWriter writer);

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RecordKind GetKind()
        {
            return (RecordKind)this.Tag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetKind(RecordKind kind)
        {
            // Only the tag changes. Parts left from an earlier read stay in their fields and are
            // sized and written only if the new tag's group uses them.
            this.Tag = (byte)kind;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadData(BitIO.BinaryDataReader reader)
        {
            // The tag is read first because every later step depends on it.
            this.Tag = reader.ReadByte();
            // Each part field is cleared before its group's test, so reading into a reused record
            // keeps nothing from a previous read.
            this.Header = (ArgbColor)null;
            this.Trailer = (ArgbColor)null;
            if ((int)this.Tag == 0)
            {
                this.Header = new ArgbColor();
                this.Header.ReadData(reader);
                this.Trailer = new ArgbColor();
                this.Trailer.ReadData(reader);
            }

            this.LeftPayload = (TransformMatrix)null;
            this.RightPayload = (TransformMatrix)null;
            Extension extension = (Extension)null;
            if ((int)this.Tag == 16 || (int)this.Tag == 18)
            {
                this.LeftPayload = new TransformMatrix();
                this.LeftPayload.ReadData(reader);
                this.RightPayload = new TransformMatrix();
                this.RightPayload.ReadData(reader);
                extension = new Extension();
                extension.ReadData(reader);
            }
            this.ExtensionPart = extension;

            this.Length = (ushort)0;
            this.StartTransform = (TransformMatrix)null;
            this.EndTransform = (TransformMatrix)null;
            if ((int)this.Tag == 64 || (int)this.Tag == 65 || ((int)this.Tag == 67 || (int)this.Tag == 66))
            {
                // The order here, Length, then start transform, then end transform, must match
                // WriteData and the sum in ComputeSize.
                this.Length = reader.ReadUInt16();
                this.StartTransform = new TransformMatrix();
                this.StartTransform.ReadData(reader);
                this.EndTransform = new TransformMatrix();
                this.EndTransform.ReadData(reader);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ComputeSize()
        {
            // Starts at 1 for the tag byte, then adds each present part under the same tag tests
            // and null checks as WriteData, so the total matches the bytes written. For example,
            // tag 64 with both transforms set gives 1 + 2 + StartTransform.GetSize() +
            // EndTransform.GetSize().
            int num = 1;
            if ((int)this.Tag == 0)
            {
                if (this.Header != null)
                    num += this.Header.GetSize();
                if (this.Trailer != null)
                    num += this.Trailer.GetSize();
            }

            if ((int)this.Tag == 16 || (int)this.Tag == 18)
            {
                if (this.LeftPayload != null)
                    num += this.LeftPayload.GetSize();
                if (this.RightPayload != null)
                    num += this.RightPayload.GetSize();
                if (this.ExtensionPart != null)
                    num += this.ExtensionPart.ComputeSize();
            }

            if ((int)this.Tag == 64 || (int)this.Tag == 65 || ((int)this.Tag == 67 || (int)this.Tag == 66))
            {
                // Counts two bytes for the ushort Length, which is written for every tag in this
                // group, even when both transforms are null.
                num += 2;
                if (this.StartTransform != null)
                    num += this.StartTransform.GetSize();
                if (this.EndTransform != null)
                    num += this.EndTransform.GetSize();
            }

            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteData(BinaryDataWriter writer)
        {
            // Parts go out in the order ReadData reads them. A null part is skipped here and also
            // left out by ComputeSize.
            writer.Write(this.Tag);
            if ((int)this.Tag == 0)
            {
                if (this.Header != null)
                    this.Header.WriteData(writer);
                if (this.Trailer != null)
                    this.Trailer.WriteData(writer);
            }

            if ((int)this.Tag == 16 || (int)this.Tag == 18)
            {
                if (this.LeftPayload != null)
                    this.LeftPayload.WriteData(writer);
                if (this.RightPayload != null)
                    this.RightPayload.WriteData(writer);
                if (this.ExtensionPart != null)
                    this.ExtensionPart.WriteData(writer);
            }

            if ((int)this.Tag == 64 || (int)this.Tag == 65 || ((int)this.Tag == 67 || (int)this.Tag == 66))
            {
                writer.Write(this.Length);
                if (this.StartTransform != null)
                    this.StartTransform.WriteData(writer);
                if (this.EndTransform != null)
                    this.EndTransform.WriteData(writer);
            }
        }

        /// <summary>
        /// Protected, so only subclasses, which must supply Serialize, create records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected TypedRecord()
        {
        }
    }
}
