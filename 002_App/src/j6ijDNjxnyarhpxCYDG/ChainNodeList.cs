using System.Collections;
using System.Runtime.CompilerServices;
using Tree.Core;

namespace j6ijDNjxnyarhpxCYDG
{
	/// <summary>
	/// The frames of a movie in playing order. A frame's place in the list is its frame index,
	/// which is also the depth the frame (ChainNode) was made with.
	/// </summary>
	internal class ChainNodeList : CollectionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ChainNodeList()
		{
		}

		/// <summary>
		/// Adds a frame at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Append(ChainNode node)
		{
			this.List.Add(node);
		}

		/// <summary>
		/// The frame at an index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ChainNode BP0vSFIlD(int index)
		{
			return (ChainNode)this.List[index];
		}
	}
}
