/*
 * Holds a shape character's id, bounds and shape data, and moves them between a binary tag stream,
 * a rebuilt byte buffer and XML. ReadData consumes a tag header, then the id, bounds and shape
 * data in that order. UpdateData writes the same three parts back in the same order behind a fresh
 * header sized by GetDataSize, so both methods and the size count must stay in step.
 * CreateByTypeId picks the concrete subclass from a numeric code.
 */
using System.IO;
using System.Xml;

namespace NorvoLix.Converters.Characters
{
    //抽象类
    //id Rect shape
    internal abstract class ShapeCharacter : qhCZq8dRV7AYovMq0a.DefineFontTag, CharacterRefs.ICharacterIdentity
    {
        protected ushort characterId;
        protected vcuaMGUgnJaZHa49hVZ.NodeComparer bounds;
        protected eScVokHv9yTwtH19ukB.ColorTransform shapeData;

        protected lp4SNVxX9bHNZ6vBwLH.SerializationContext colorTransform;
        protected byte opacity;

        protected ShapeCharacter()
        {
            this.Initialize();
        }

        /// <summary>
        /// Initialize runs first and its defaults are then replaced, so a null argument leaves that
        /// part null.
        /// </summary>
        protected ShapeCharacter(ushort shapeId, vcuaMGUgnJaZHa49hVZ.NodeComparer rect, eScVokHv9yTwtH19ukB.ColorTransform shape)
        {
            this.Initialize();

            this.characterId = shapeId;
            this.bounds = rect;
            this.shapeData = shape;
        }

        private void Initialize()
        {
            this.bounds = new vcuaMGUgnJaZHa49hVZ.NodeComparer();
            this.shapeData = new eScVokHv9yTwtH19ukB.ColorTransform();
        }

        public ushort CharacterId
        {
            get
            {
                return this.characterId;
            }

            set
            {
                this.characterId = value;
            }
        }

        internal vcuaMGUgnJaZHa49hVZ.NodeComparer GetBounds()
        {
            return this.bounds;
        }

        internal void SetBounds(vcuaMGUgnJaZHa49hVZ.NodeComparer c)
        {
            this.bounds = c;
        }

        internal eScVokHv9yTwtH19ukB.ColorTransform GetShapeData()
        {
            return this.shapeData;
        }

        internal void SetShapeData(eScVokHv9yTwtH19ukB.ColorTransform c)
        {
            this.shapeData = c;
        }

        //创建ShapeCharacter
        internal static ShapeCharacter CreateByTypeId(uint tagCode)
        {
            // Codes 1 and 2 get their own record types, and any other value, such as 0 or 3,
            // yields a DefineShape3Tag.
            if (tagCode == 1)
            {
                return new n9yeSfpztngyICNdWND.FirstShapeRecord();
            }
            else if (tagCode == 2)
            {
                return new arSQgbpQI99qJ5x8RCl.SecondShapeRecord();
            }
            else
            {
                return new ShapeTags.DefineShape3Tag();
            }
        }

        internal override void ReadData(byte format, BitIO.BinaryDataReader i)
        {
            r.TagWriter header = new r.TagWriter();
            
            // The header is read only to move past it, and none of its values are kept.
            header.rM8Nd2UCf(i);

            this.characterId = i.ReadUInt16();
            this.bounds.Ip7cwIMdi(i);
            this.shapeData.azl(i, this.colorTransform);
        }

        internal int GetDataSize()
        {
            // Two bytes for the ushort id, plus the size of each part that is not null; for
            // example, 9 bytes of bounds and 30 of shape data give 41.
            int l = 2;

            if (this.bounds != null)
            {
                l += this.bounds.jKiGX7fFj();
            }

            if (this.shapeData != null)
            {
                l += this.shapeData.tQp2FZlGQ();
            }

            return l;
        }

        internal override void UpdateData(byte format)
        {
            // A format below the opacity field leaves the stored bytes untouched.
            if (format < this.opacity)
            {
                return;
            }

            MemoryStream os = new MemoryStream();
            BinaryIO.BinaryDataWriter bw = new BinaryIO.BinaryDataWriter(os);
            // The header takes its body length from GetDataSize, which has to equal what the three
            // writes below produce.
            r.TagWriter rtProductInfo = new r.TagWriter(base.lg(), this.GetDataSize(), true);
            
            rtProductInfo.eUyfPxISj(bw);

            bw.Write(this.characterId);
            this.bounds.CYceF4wgT(bw);
            this.shapeData.CYceF4wgT(bw);

            bw.Flush();
            qhCZq8dRV7AYovMq0a.DefineFontTag.WriteTagEnd(os, bw, rtProductInfo);
            // The finished tag bytes replace the stored le buffer.
            base.le = os.ToArray();
        }

        public override void Serialize(XmlWriter xw)
        {
            // XmlWriter accepts attributes only before an element's content, so the id is written
            // before the bounds and shape data.
            xw.WriteAttributeString(StringDecoder.le("QwBoAGEAcgBhAGMAdABlAHIASQBkAA=="), this.CharacterId.ToString());

            this.bounds.Serialize(xw);
            this.shapeData.Serialize(xw);
        }
    }
}
