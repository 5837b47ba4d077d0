/*
 * Empty abstract base shared by the bitmap and gradient fill sources.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Core {
	internal abstract class FillPattern {
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected FillPattern() {
		}
	}
}
