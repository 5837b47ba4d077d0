namespace bk
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// The layout setter of FontEntry, which takes FontHelper's layout.
	/// </summary>
	internal partial class FontEntry
	{
		/// <summary>
		/// Sets ascent, descent and leading, in the em units of the outlines, and turns the
		/// layout block on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLayout(FontHelper.FontLayout layout)
		{
			this.ascent = layout.Ascent;
			this.descent = layout.Descent;
			this.leading = layout.Leading;
			this.hasLayout = true;
		}
	}
}
