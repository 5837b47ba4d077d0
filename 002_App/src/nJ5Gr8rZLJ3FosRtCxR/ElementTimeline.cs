using System.Runtime.CompilerServices;

namespace nJ5Gr8rZLJ3FosRtCxR
{
	/// <summary>
	/// The number of frames a converted element's animation spans. The parts of a text shape
	/// split by paragraph level add up the frames of the elements on their level.
	/// </summary>
	internal class ElementTimeline
	{
		private int frameCount;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ElementTimeline()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetFrameCount()
		{
			return this.frameCount;
		}

		/// <summary>
		/// Lengthens the span by the given number of frames.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AddFrames(int count)
		{
			this.frameCount += count;
		}
	}
}
