/*
 * Holds DefineFontTag items in a CollectionBase and raises ItemAdded after each non-null item is
 * added or inserted. Null items are skipped without error and returned unchanged. Lookup, removal
 * and index access go straight to the inner list, and SetItemAt and RemoveItem raise no event.
 */
using System;
using System.Collections;
using System.Reflection;
using qhCZq8dRV7AYovMq0a;
using Callbacks;

namespace Lists
{
	[DefaultMember("Item")]
	internal class EventfulList : CollectionBase
	{
		internal event ItemHandler ItemAdded;
	    
		internal EventfulList()
		{
		}

		internal void ClearItems()
		{
			List.Clear();
		}

		internal DefineFontTag AddItem(DefineFontTag item)
		{
			if (item != null)
			{
				List.Add(item);
				if (ItemAdded != null)
				{
					ItemAdded(item);
				}
			}
			return item;
		}

		internal DefineFontTag InsertItem(int index, DefineFontTag item)
		{
			if (item != null)
			{
				List.Insert(index, item);
				if (ItemAdded != null)
				{
					ItemAdded(item);
				}
			}
			return (item);
		}

		/// <summary>
		/// Copies by calling AddItem for each element, so listeners get one ItemAdded per non-null
		/// item, in source order.
		/// </summary>
		internal void AddRange(EventfulList source)
		{
			DefineFontTag item;
			System.Collections.IEnumerator enumerator = source.GetEnumerator();
			 
			while (enumerator.MoveNext())
			{
				item = (DefineFontTag)enumerator.Current;
				AddItem(item);
			}
		}

		internal void AddRange(DefineFontTag[] items)
		{
			int length = items.Length;
			int idx;
			DefineFontTag item = null;
			for (idx = 0; idx < length; idx++)
			{
				item = items[idx];
				AddItem(item);
			}
		}

		/// <summary>
		/// The Contains check makes removing an absent item a silent no-op.
		/// </summary>
		internal void RemoveItem(DefineFontTag item)
		{
			if (List.Contains(item))
			{
				List.Remove(item);
			}
		}

		internal bool ContainsItem(DefineFontTag item)
		{
			return List.Contains(item);
		}

		internal DefineFontTag GetItemAt(int index)
		{
			return ((DefineFontTag)List[index]);
		}

		internal void SetItemAt(int index, DefineFontTag item)
		{
			List[index] = item;
		}

		internal int IndexOfItem(DefineFontTag item)
		{
			return List.IndexOf(item);
		}

		/// <summary>
		/// Returns null for an empty list rather than throwing.
		/// </summary>
		internal DefineFontTag LastItem()
		{
			if (Count == 0)
			{
				return null;
			}
			else
			{
				return GetItemAt(Count - 1);
			}
		}

		/// <summary>
		/// Gives null, not an empty array, when Count is 0. With three items it copies indexes 0 to
		/// 2.
		/// </summary>
		internal DefineFontTag[] ToArray()
		{
			DefineFontTag[] voidarray = null;
			if (Count > 0)
			{
				voidarray = new DefineFontTag[Count];
				int i, loopTo;
				 
				loopTo = (Count - 1);
				for (i = 0; i <= loopTo; i++)
				{
					voidarray[i] = GetItemAt(i);
				}
			}
			return voidarray;
		}
	}
}
