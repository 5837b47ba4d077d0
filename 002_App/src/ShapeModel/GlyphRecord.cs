/*
 * Base for shape records written bit by bit. Write emits one bit holding isStraight, and
 * GetBitCount reports 1 for it. Subclasses that extend Write must add their own bits to
 * base.GetBitCount, as ShapeEndRecord does. Serialize writes nothing unless overridden.
 */
using BinaryIO;
using Records;
using XmlPersistence;

namespace ShapeModel {
	internal abstract class GlyphRecord : RecordBase, IXmlPersistable {
		protected bool isStraight;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected GlyphRecord() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected GlyphRecord(bool straight) {
			isStraight = straight;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual int GetBitCount(int bits) {
			// The bits argument is ignored here.
			return 1;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual void Write(BinaryDataWriter writer) {
			writer.WriteBit(isStraight);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Serialize(System.Xml.XmlWriter writer) {
		}
	}
}
