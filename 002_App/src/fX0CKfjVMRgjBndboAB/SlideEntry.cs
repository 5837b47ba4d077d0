using System.Runtime.CompilerServices;

namespace fX0CKfjVMRgjBndboAB
{
	/// <summary>
	/// One frame of a slide in the movie: the slide's number and the index of the frame in the
	/// movie's frame list. A slide records one entry for each frame that shows it, so a
	/// transition can copy everything the previous slide shows.
	/// </summary>
	internal class SlideEntry
	{
		private readonly int slideNumber;

		private readonly int frameIndex;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SlideEntry(int slideNumber, int frameIndex)
		{
			this.slideNumber = slideNumber;
			this.frameIndex = frameIndex;
		}

		/// <summary>
		/// The number of the slide (1 for the first).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int yb()
		{
			return this.slideNumber;
		}

		/// <summary>
		/// The index of the frame in the movie's frame list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int qbPrl7uof()
		{
			return this.frameIndex;
		}
	}
}
