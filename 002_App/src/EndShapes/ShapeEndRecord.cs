/*
 * Encodes the end-of-shape record. The base writes its straight flag, which NonEdgeRecord fixes at
 * false, and five zero bits follow, so six zero bits are written in all. GetBitCount reports 5 + 1
 * = 6 to match. Serialize writes only an empty EndShapeRecord element.
 */
using ShapeRecords;
using BinaryIO;

namespace EndShapes {
	internal class ShapeEndRecord : NonEdgeRecord {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ShapeEndRecord() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override int GetBitCount(int bits) {
			return 5 + base.GetBitCount(bits);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void Write(BinaryDataWriter writer) {
			base.Write(writer);
			writer.WriteUBits(0, 5u);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Serialize(System.Xml.XmlWriter writer) {
            writer.WriteStartElement("EndShapeRecord");
			writer.WriteEndElement();
		}
    }
}
