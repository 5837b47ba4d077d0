/*
 * Holds an ordered list of GradientRecord items on top of CollectionBase and moves that list
 * between a binary stream and XML. The binary layout is a one-byte count followed by each record's
 * own bytes, in list order. Read decodes that layout and GetSerializedSize predicts how many bytes
 * WriteBinary will emit for it. Serialize wraps each record's XML in a GradientCollection element.
 * Read and the array constructor both append through AddStop.
 */
namespace GradientModel
{
    [System.Reflection.DefaultMember("Item")]
    internal class GradientStopCollection : System.Collections.CollectionBase, XmlPersistence.IXmlPersistable
    {
        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GradientStopCollection()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GradientStopCollection(GradientRecord[] array_records)
        {
            // The array must not be null; its records are appended in array order.
            this.AddRange(array_records);
        }

        #endregion

        #region Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void Read(BitIO.BinaryDataReader reader, lp4SNVxX9bHNZ6vBwLH.SerializationContext context)
        {
            // The count is one unsigned byte, so at most 255 records are read, and a zero count
            // skips the loop entirely.
            byte byte_count = reader.ReadByte();

            if (byte_count > 0)
            {
                for (int int_0 = 0; int_0 < byte_count; int_0++)
                {
                    // Each record consumes its own bytes from the reader in turn, so the stream
                    // must hold exactly byte_count records back to back. The collection is not
                    // cleared first, so decoded records go after any already present.
                    GradientRecord gradient_record = new GradientRecord();
                    gradient_record.Read(reader, context);
                    this.AddStop(gradient_record);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int GetSerializedSize()
        {
            // Starts at 1 for the count byte that WriteBinary writes first; for example, two
            // records of 5 bytes each give 11.
            int int_size = 1;

            foreach (GradientRecord gradient_record in this)
                int_size += gradient_record.GetSerializedSize();

            return int_size;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void WriteBinary(System.IO.BinaryWriter writer)
        {
            // The count goes first as a single byte, matching what Read expects and the 1 that
            // GetSerializedSize adds.
            writer.Write((byte)this.Count);
            foreach (GradientRecord gradient_record in this)
                gradient_record.WriteBinary(writer);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Serialize(System.Xml.XmlWriter writer)
        {
            // Each record writes its own child XML inside this element, and an empty collection
            // yields an empty GradientCollection element.
            writer.WriteStartElement("GradientCollection");
            foreach (GradientRecord gradient_record in this)
                gradient_record.Serialize(writer);
            writer.WriteEndElement();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal GradientRecord AddStop(GradientRecord t)
        {
            // No duplicate check is made, so the same record can be stored twice; the argument is
            // returned so the caller can keep using it.
            List.Add(t);
            return t;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddRange(GradientRecord[] array_records)
        {
            foreach (GradientRecord t in array_records)
                this.AddStop(t);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveStop(GradientRecord t) 
        {
            // The Contains check turns removal of an absent record into a no-op, and only the
            // first matching entry is removed.
            if (List.Contains(t))
                List.Remove(t);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InsertStop(int int_0, GradientRecord t)
        {
            // The index may equal Count to append at the end; any index outside 0 to Count makes
            // the underlying list throw.
            List.Insert(int_0, t);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ContainsStop(GradientRecord t)
        {
            return List.Contains(t);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal GradientRecord GetItem(int int_index)
        {
            // The cast relies on every stored item being a GradientRecord, as the typed add,
            // insert and set methods store.
            return (GradientRecord)List[int_index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetItem(int int_index, GradientRecord t)
        {
            List[int_index] = t;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int IndexOfStop(GradientRecord t)
        {
            return List.IndexOf(t);
        }

        #endregion
    }
}
