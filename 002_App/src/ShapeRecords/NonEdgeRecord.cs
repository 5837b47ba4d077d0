/*
 * Record base whose straight flag is fixed at false, so Write first emits 0.
 */
using ShapeModel;

namespace ShapeRecords {
	internal abstract class NonEdgeRecord : GlyphRecord {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected NonEdgeRecord() : base(false){
		}
	}
}
