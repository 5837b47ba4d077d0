/*
 * A typed list of TransitionContext values stored in CollectionBase's untyped List. Reads cast
 * back to TransitionContext, and removal first checks that the item is present.
 */
namespace App.Collections
{
	using System;
	using System.Collections;
	using TransitionContext = j6ijDNjxnyarhpxCYDG.TransitionContext;

	/// <summary>
	/// Simple wrapper around a list of TransitionContext objects for us to use in
	/// enumeration, ...
	/// </summary>
	internal class EntryRecordList: System.Collections.CollectionBase
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TransitionContext GetItem(int value)
		{
			// An index outside 0 to Count-1 throws ArgumentOutOfRangeException.
			return (TransitionContext) List[value];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetItem(int index, TransitionContext value)
		{
			List[index] = value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RemoveAll()
		{
			List.Clear();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TransitionContext Append(TransitionContext value)
		{
			List.Add(value);
			// Returns the same reference it stored, so a caller can add an item and keep it in one
			// expression.
			return value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AppendRange(TransitionContext[] value)
		{
			// Items are added one at a time in array order. A null array throws before anything is
			// added.
			foreach (TransitionContext tag in value)
			{
				Append(tag);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void RemoveIfPresent(TransitionContext value)
		{
			// CollectionBase's Remove throws ArgumentException when the item is not found, so this
			// check turns removing an absent item into a no-op.
			if (List.Contains(value)) 
			{
				List.Remove(value);
			}
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int IndexOfEntry(TransitionContext value)
		{
			return List.IndexOf(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InsertEntry(int index, TransitionContext value)
		{
			List.Insert(index, value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool ContainsEntry(TransitionContext value)
		{
			return List.Contains(value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TransitionContext Last()
		{
			// An empty list yields null rather than an exception. With three items, this reads
			// index 2.
			if (Count == 0) return null;
			return GetItem(Count-1);
		}
	}
}
