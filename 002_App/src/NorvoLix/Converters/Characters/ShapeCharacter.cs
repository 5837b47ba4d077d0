using System.IO;
using System.Xml;

namespace NorvoLix.Converters.Characters
{
    //抽象类
    //id Rect shape
    internal abstract class ShapeCharacter : m.ExportBase, Qp9tqtoG2sXtZc8JQGq.ICharacterDefinition
    {
        protected ushort characterId;
        protected av.Bounds bounds;
        protected WGLsoAXWUGjG7vAQhWp.ShapeDefinition shapeData;

        protected RWaKa2BP9MxosQG2Y30.ColorTransform colorTransform;
        protected byte opacity;

        /// <summary>
        /// Bounds and shape data are never null after construction, so ReadData can fill them in
        /// place.
        /// </summary>
        protected ShapeCharacter()
        {
            this.Initialize();
        }

        protected ShapeCharacter(ushort shapeId, av.Bounds rect, WGLsoAXWUGjG7vAQhWp.ShapeDefinition shape)
        {
            this.Initialize();

            this.characterId = shapeId;
            this.bounds = rect;
            this.shapeData = shape;
        }

        private void Initialize()
        {
            this.bounds = new av.Bounds();
            this.shapeData = new WGLsoAXWUGjG7vAQhWp.ShapeDefinition();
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

        internal av.Bounds GetBounds()
        {
            return this.bounds;
        }

        internal void SetBounds(av.Bounds c)
        {
            this.bounds = c;
        }

        internal WGLsoAXWUGjG7vAQhWp.ShapeDefinition GetShapeData()
        {
            return this.shapeData;
        }

        internal void SetShapeData(WGLsoAXWUGjG7vAQhWp.ShapeDefinition c)
        {
            this.shapeData = c;
        }

        //创建ShapeCharacter
        internal static ShapeCharacter CreateByTypeId(uint tagCode)
        {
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
                return new wF5Zm9p3ynhXtnK4B91.ShapeTag();
            }
        }

        internal override void ReadData(byte format, BgK5djXYPkBISXSToiS.DataReader i)
        {
            ie86LMozCsQZDMvZiAi.SwfDataWriter header = new ie86LMozCsQZDMvZiAi.SwfDataWriter();
            
            header.tQp2FZlGQ(i);

            this.characterId = i.ReadUInt16();
            // Order must match UpdateData: id, then bounds, then shape data.
            this.bounds.Ip7cwIMdi(i);
            this.shapeData.azl(i, this.colorTransform);
        }

        internal int GetDataSize()
        {
            // Starts at 2 for the 16-bit character id; bounds and shape data add their own sizes
            // when present.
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
            // Nothing is written when the requested format is below the value stored in opacity;
            // the previously built bytes stay as they are.
            if (format < this.opacity)
            {
                return;
            }

            MemoryStream os = new MemoryStream();
            ylTBNlXIn3XLgMoSEnH.BinaryDataWriter bw = new ylTBNlXIn3XLgMoSEnH.BinaryDataWriter(os);
            // The header is sized from GetDataSize, so that method must count every field written
            // below.
            ie86LMozCsQZDMvZiAi.SwfDataWriter rtProductInfo = new ie86LMozCsQZDMvZiAi.SwfDataWriter(base.tQp2FZlGQ(), this.GetDataSize(), true);
            
            rtProductInfo.agi(bw);

            bw.Write(this.characterId);
            this.bounds.CYceF4wgT(bw);
            this.shapeData.CYceF4wgT(bw);

            bw.Flush();
            m.ExportBase.Ip7cwIMdi(os, bw, rtProductInfo);
            // The finished tag bytes replace the stored tn buffer.
            base.tn = os.ToArray();
        }

        public override void Serialize(XmlWriter xw)
        {
            // Writes the character id as an attribute ahead of the bounds and shape data elements.
            xw.WriteAttributeString(StringDecoder.le("QwBoAGEAcgBhAGMAdABlAHIASQBkAA=="), this.CharacterId.ToString());

            this.bounds.Serialize(xw);
            this.shapeData.Serialize(xw);
        }
    }
}
