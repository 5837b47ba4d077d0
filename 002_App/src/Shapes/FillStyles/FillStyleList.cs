/*
 * Holds an ordered list of shape fill styles and converts it to and from a binary form and XML.
 * The binary count is one byte, or the escape byte 255 followed by a 16-bit count; ReadFillStyles,
 * GetSerializedSize and WriteFillStyles all follow that layout. On reading, each entry is a type
 * byte that picks the style class, followed by data the style reads itself. On writing, each style
 * writes its own data.
 */
namespace Shapes.FillStyles
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Xml;
    using BinaryIO;
    using BitIO;
    
    
    [DefaultMember("Item")]
    internal class FillStyleList : System.Collections.CollectionBase, XmlPersistence.IXmlPersistable
    {
        
        internal FillStyleList()
        {
        }
        
        internal FillStyleList(ShapeFillStyle[] fillStyles)
        {
            // A null array leaves the list empty.
            if ((fillStyles != null))
            {
                this.AppendFillStyles(fillStyles);
            }
        }
        
        /// <summary>
        /// Code 0 gives a SolidFill, 16 and 18 give a GradientFill, and 64 to 67 give a BitmapFill;
        /// gradient and bitmap fills receive the code. Any other code returns null.
        /// </summary>
        private ShapeFillStyle CreateFillStyle(byte fillStyleType)
        {
            if ((fillStyleType == 0))
            {
                return new SolidFill();
            }
            if (((fillStyleType == 18) 
                        || (fillStyleType == 16)))
            {
                return new GradientFill(fillStyleType);
            }
            if (((fillStyleType == 64) 
                        || ((fillStyleType == 65) 
                        || ((fillStyleType == 67) 
                        || (fillStyleType == 66)))))
            {
                return new BitmapFill(fillStyleType);
            }
            return null;
        }
        
        /// <summary>
        /// Appends to whatever the list already holds rather than replacing it. A first byte of 255
        /// means the real count follows as a ushort, so 255 followed by 300 gives 300 styles. A
        /// count of 0 reads nothing more.
        /// </summary>
        internal void ReadFillStyles(BinaryDataReader reader)
        {
            uint count;
            byte shortCount;
            ushort extendedCount;
            int index;
            byte fillStyleType;
            ShapeFillStyle fillStyle;
            count = 0;
            shortCount = reader.ReadByte();
            count = shortCount;
            extendedCount = 0;
            if ((shortCount == 255))
            {
                extendedCount = reader.ReadUInt16();
                count = extendedCount;
            }
            if ((count > 0u))
            {
                for (index = 0; (index < count); index = (index + 1))
                {
                    fillStyleType = reader.ReadByte();
                    fillStyle = this.CreateFillStyle(fillStyleType);
                    // An unknown type code yields null; that entry is skipped and none of its data
                    // is read.
                    if ((fillStyle != null))
                    {
                        fillStyle.ReadData(reader);
                        this.AppendFillStyle(fillStyle);
                    }
                }
            }
        }
        
        /// <summary>
        /// Must match WriteFillStyles byte for byte: 1 count byte, 2 more when Count is 255 or
        /// more, plus each style's GetSize. Example: 300 styles need 3 header bytes.
        /// </summary>
        internal int GetSerializedSize()
        {
            int size;
            int count;
            size = 1;
            count = this.Count;
            if ((count >= 255))
            {
                size = (size + 2);
            }
            foreach (ShapeFillStyle fillStyle in this)
            {
                size = (size + fillStyle.GetSize());
            }
            return size;
        }
        
        internal void WriteFillStyles(BinaryDataWriter writer)
        {
            int count;
            count = this.Count;
            // Counts below 255 fit in the single byte. Because 255 itself is the escape, a list of
            // exactly 255 uses the extended form, whose ushort field holds counts up to 65535.
            if ((count < 255))
            {
                writer.Write(((byte)(count)));
            }
            else
            {
                writer.Write(((byte)(255)));
                writer.Write(((ushort)(count)));
            }
            foreach (ShapeFillStyle fillStyle in this)
            {
                fillStyle.WriteData(writer);
            }
        }
        
        public void Serialize(XmlWriter writer)
        {
            writer.WriteStartElement(StringDecoder.Decode(""));
            // Writes one enclosing element with each style's own XML inside, in list order.
            foreach (ShapeFillStyle fillStyle in this)
            {
                fillStyle.Serialize(writer);
            }
            writer.WriteEndElement();
        }
        
        internal ShapeFillStyle AppendFillStyle(ShapeFillStyle fillStyle)
        {
            // CollectionBase rejects a null style with ArgumentNullException; the same style can
            // be added more than once.
            this.List.Add(((object)(fillStyle)));
            return fillStyle;
        }
        
        internal void AppendFillStyles(ShapeFillStyle[] fillStyles)
        {
            foreach (ShapeFillStyle fillStyle in fillStyles)
            {
                this.AppendFillStyle(fillStyle);
            }
        }
        
        internal void DeleteFillStyle(ShapeFillStyle fillStyle)
        {
            // The Contains check makes removing an absent style a no-op, because CollectionBase's
            // Remove throws ArgumentException for a value it does not hold. Only the first
            // occurrence is removed.
            if (this.List.Contains(((object)(fillStyle))))
            {
                this.List.Remove(((object)(fillStyle)));
            }
        }
        
        internal void InsertFillStyle(int index, ShapeFillStyle fillStyle)
        {
            this.List.Insert(index, ((object)(fillStyle)));
        }
        
        internal bool ContainsFillStyle(ShapeFillStyle fillStyle)
        {
            return this.List.Contains(((object)(fillStyle)));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal ShapeFillStyle GetFillStyleAt(int index)
        {
            // An index outside the list throws ArgumentOutOfRangeException.
            return ((ShapeFillStyle)(this.List[index]));
        }
        
        [System.Runtime.CompilerServices.SpecialName()]
        internal void SetFillStyleAt(int index, ShapeFillStyle fillStyle)
        {
            this.List[index] = ((object)(fillStyle));
        }
        
        internal int IndexOfFillStyle(ShapeFillStyle fillStyle)
        {
            return this.List.IndexOf(((object)(fillStyle)));
        }
        
        static FillStyleList()
        {
        }
    }
}
