/*
 * Gradient fill source that holds a style and a list of colors. Both constructors run Initialize
 * first, so after construction the list is non-null and the style starts as
 * default(GradientStyle). The two-argument constructor copies each element of the given list into
 * its own list instead of keeping the caller's list. GetRecords hands out that internal list, and
 * SetRecords stores the given list itself.
 */
using Core;
using GradientStyles;
using RecordCollections;

namespace StyledShapes {
	internal class GradientFillSource : FillPattern {
		private GradientStyle style;

		private GradientRecordList records;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GradientFillSource() {
			Initialize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal GradientFillSource(GradientStyle style, GradientRecordList records) {
			Initialize();
			this.style = style;
			// A null list leaves the records empty. Each element is cast to
			// Drawing.Colors.AlphaColor, which throws InvalidCastException for an element of
			// another type.
			if (records != null) {
				System.Collections.IEnumerator enumerator = records.GetEnumerator();
				while (enumerator.MoveNext()) {
					this.records.Add((Drawing.Colors.AlphaColor)enumerator.Current);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Initialize() {
			style = default(GradientStyle);
			records = new GradientRecordList();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal GradientStyle GetStyle() {
			return style;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetStyle(GradientStyle value) {
			style = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal GradientRecordList GetRecords() {
			return records;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetRecords(GradientRecordList value) {
			records = value;
		}
	}
}
