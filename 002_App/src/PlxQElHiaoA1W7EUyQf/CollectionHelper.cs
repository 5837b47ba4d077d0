using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace PlxQElHiaoA1W7EUyQf
{
	/// <summary>
	/// Number ranges and random orders for the transitions that uncover a slide piece by piece
	/// (Dissolve, random bars).
	/// </summary>
	internal static class CollectionHelper
	{
		private static readonly Random random = new Random();

		/// <summary>
		/// The whole numbers start, start + 1, ..., start + count - 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IEnumerable<int> Range(int start, int count)
		{
			for (int i = 0; i < count; i++)
			{
				yield return start + i;
			}
		}

		/// <summary>
		/// Puts the items of the list into a random order (Fisher-Yates), in place, and returns
		/// the same list.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IList<T> Shuffle<T>(IList<T> list)
		{
			for (int i = list.Count - 1; i > 0; i--)
			{
				int j = random.Next(i + 1);
				T item = list[i];
				list[i] = list[j];
				list[j] = item;
			}
			return list;
		}
	}
}
