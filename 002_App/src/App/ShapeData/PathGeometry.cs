/*
 * Holds a shape as an ordered list of ShapeModel.GlyphRecord items and moves it between a
 * bit-packed binary form and XML. Read parses records from a BinaryDataReader until it reaches an
 * end record, choosing each record's type from a type bit and five flag bits. Write emits two bit
 * counts followed by each record in order, and GetDataSize counts bits over the same sequence to
 * give a byte length. Write and GetDataSize both add an end record when the list lacks one, while
 * Serialize writes only the records present.
 */
using System;
using System.Collections;
using System.Linq;
using System.Reflection;
using System.Xml;

namespace App.ShapeData
{
    using System.Runtime.CompilerServices;

    [DefaultMember("Item")]
    internal class PathGeometry : CollectionBase, XmlPersistence.IXmlPersistable
    {
        #region Construction / Destruction

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PathGeometry()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PathGeometry(ShapeModel.GlyphRecord[] records)
        {
            // A null array gives an empty collection, whereas AddRecords itself would throw on
            // null in its foreach.
            if (records != null)
            {
                AddRecords(records);
            }
        }
        #endregion

        #region 公有方法

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Read(BitIO.BinaryDataReader reader, lp4SNVxX9bHNZ6vBwLH.SerializationContext context)
        {
            // Starts on a byte boundary and then reads two 4-bit counts; both are passed by ref to
            // each MoveRecord, so a MoveRecord can update them for the records that follow.
            reader.AlignToByte();
            var fillBits = (byte)reader.ReadBits(4);
            var lineBits = (byte)reader.ReadBits(4);
            var finished = false;
            while (!finished)
            {
                // Each record begins with one type bit and five flag bits: type 0 with flags 0 is
                // the end, type 0 with flags 3 is a MoveRecord, type 1 with flags 19 (bit 16 set)
                // is a LineEdgeRecord, and type 1 with flags 3 is a CurvedEdgeRecord.
                var isEdge = reader.ReadBoolean();
                var flags = (byte)reader.ReadBits(5);
                if (!isEdge)
                {
                    if (flags == 0)
                    {
                        // The end record is kept in the list, so GetLastRecord sees it and neither
                        // Write nor GetDataSize adds another.
                        finished = true;
                        AddRecord(new EndShapes.ShapeEndRecord());
                        continue;
                    }

                    var moveRecord = new ah.MoveRecord();
                    moveRecord.Read(reader, flags, ref fillBits, ref lineBits, context);
                    AddRecord(moveRecord);
                    continue;
                }

                // Edge records receive only the reader and the flags, not the two bit counts.
                if ((flags & 16) != 0)
                {
                    var lineRecord = new dn.LineEdgeRecord();
                    lineRecord.Read(reader, flags);
                    AddRecord(lineRecord);
                    continue;
                }

                var curvedRecord = new Iyr8WhlmRTFxe4DsCpd.CurvedEdgeRecord();
                curvedRecord.Read(reader, flags);
                AddRecord(curvedRecord);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetDataSize()
        {
            // The starting 8 bits cover the two 4-bit counts that Write emits first; each record's
            // GetBitCount is given the running total.
            var bits = 8;
            var enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                bits += ((ShapeModel.GlyphRecord)enumerator.Current).GetBitCount(bits);
            }

            // An empty collection also gets an end record added, because GetLastRecord returns
            // null and null is not a ShapeEndRecord.
            var last = GetLastRecord();
            if (!(last is EndShapes.ShapeEndRecord))
            {
                var endRecord = new EndShapes.ShapeEndRecord();
                bits += endRecord.GetBitCount(bits);
            }

            // Rounds up to whole bytes: for example, 8 header bits plus 30 record bits make 38
            // bits, which gives 5 bytes.
            return Convert.ToInt32(System.Math.Ceiling(bits / 8.0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Write(BinaryIO.BinaryDataWriter writer)
        {
            writer.AlignToByte();
            // The counts written come from ColorTransform's FillBitCount and LineBitCount, not
            // from the values Read parsed.
            writer.WriteBits(eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount, 4);
            writer.WriteBits(eScVokHv9yTwtH19ukB.ColorTransform.LineBitCount, 4);
            var enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                ((ShapeModel.GlyphRecord)enumerator.Current).Write(writer);
            }

            var last = GetLastRecord();
            // Matches GetDataSize: an end record is written only when the list doesn't already end
            // with one.
            if (!(last is EndShapes.ShapeEndRecord))
            {
                var endRecord = new EndShapes.ShapeEndRecord();
                endRecord.Write(writer);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Serialize(XmlWriter writer)
        {
            // Unlike Write, this adds no end record when the list lacks one.
            writer.WriteStartElement("ShapeCollection");
            writer.WriteAttributeString("NumFillBits", eScVokHv9yTwtH19ukB.ColorTransform.FillBitCount.ToString());
            writer.WriteAttributeString("NumLineBits", eScVokHv9yTwtH19ukB.ColorTransform.LineBitCount.ToString());
            var enumerator = GetEnumerator();
            while (enumerator.MoveNext())
            {
                ((ShapeModel.GlyphRecord)enumerator.Current).Serialize(writer);
            }

            writer.WriteEndElement();
        }
        #endregion

        #region 公有成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ShapeModel.GlyphRecord GetLastRecord()
        {
            // An empty list returns null, which callers test with is and treat as having no end
            // record.
            if (Count == 0)
            {
                return null;
            }

            return GetItem(Count - 1);
        }
        #endregion

        #region 数据操作

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ShapeModel.GlyphRecord AddRecord(ShapeModel.GlyphRecord record)
        {
            // Returns the same record, so a caller can add it and keep a reference in one step.
            List.Add(record);
            return record;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddRecords(ShapeModel.GlyphRecord[] records)
        {
            foreach (var record in records)
            {
                AddRecord(record);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AppendCollection(PathGeometry other)
        {
            // A null source is ignored; otherwise its records are appended in its order after the
            // existing ones.
            if (other == null)
            {
                return;
            }

            var enumerator = other.GetEnumerator();
            while (enumerator.MoveNext())
            {
                AddRecord((ShapeModel.GlyphRecord)enumerator.Current);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveRecord(ShapeModel.GlyphRecord record)
        {
            // The Contains check makes removing an absent record a no-op, since CollectionBase's
            // Remove throws ArgumentException for an item it can't find; only the first match is
            // removed.
            if (List.Contains(record))
            {
                List.Remove(record);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InsertRecord(int index, ShapeModel.GlyphRecord record)
        {
            // The index must be from 0 to Count, and Count appends at the end.
            List.Insert(index, record);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ContainsRecord(ShapeModel.GlyphRecord record)
        {
            return List.Contains(record);
        }
        #endregion

        #region 私有成员
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal ShapeModel.GlyphRecord GetItem(int index)
        {
            // Casts the stored object to GlyphRecord; an index outside 0 to Count-1 throws
            // ArgumentOutOfRangeException.
            return (ShapeModel.GlyphRecord)List[index];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetItem(int index, ShapeModel.GlyphRecord record)
        {
            List[index] = record;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int IndexOfRecord(ShapeModel.GlyphRecord record)
        {
            // Returns -1 when the record is absent.
            return List.IndexOf(record);
        }
        #endregion
    }
}
