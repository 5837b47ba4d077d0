/*
 * Fill source that carries one System.Drawing.Color, read and replaced through GetColor and
 * SetColor. The parameterless constructor leaves it as default(Color), which is Color.Empty.
 */
using System.Drawing;

using Core;

namespace Fills {
	internal class BitmapFillSource : FillPattern {
		private Color color;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal BitmapFillSource() {
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal BitmapFillSource(Color color) {
			this.color = color;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal Color GetColor() {
			return color;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		internal void SetColor(Color value) {
			// Nothing else in the class depends on the color, so replacing it has no further
			// effect.
			color = value;
		}
	}
}
