using System.Collections;
using System.Runtime.CompilerServices;
using nJ5Gr8rZLJ3FosRtCxR;

namespace ZZ7bpmU53KxldvJUGgq
{
	/// <summary>
	/// The converted elements of a frame, a placement or a group, in the order they are
	/// rendered.
	/// </summary>
	internal class NodeCollection : CollectionBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NodeCollection()
		{
		}

		/// <summary>
		/// Adds an element at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConvertedElement Add(ConvertedElement element)
		{
			this.List.Add(element);
			return element;
		}

		/// <summary>
		/// The element at an index.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConvertedElement DTbAE9c2h(int index)
		{
			return (ConvertedElement)this.List[index];
		}
	}
}
