/*
 * Holds an ordered list of Element items on top of CollectionBase, with typed add, insert, lookup,
 * replace and remove by value or index. Every change and lookup goes through the base List view,
 * so CollectionBase's validation and change hooks apply. Lookup, duplicate checks and removal
 * match items by Equals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;

#pragma warning disable 0219, 1591

namespace Protocol.Frames
{
    [DefaultMember("Item")]  internal class FrameCollection : CollectionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)] internal FrameCollection()
            {
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal FrameCollection(Element[] items)
            {
                // A null array gives an empty collection instead of reaching the loop in AddRange.
                if (items != null)
                    AddRange(items);
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal Element PeekLast()
            {
                // Returns null for an empty collection rather than letting GetFrame(-1) throw.
                if (Count == 0)
                    return null;
                return GetFrame( Count - 1 );
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal Element Append(Element element)
            {
                List.Add(element);
                // Returning the argument lets a caller keep working with the element it just
                // added.
                return element;
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal void AddRange(Element[] items)
            {
                foreach (Element item in items)
                    Append(item);
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal void AppendAll(FrameCollection other)
            {
                AppendFiltered(other, true);
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal void AppendFiltered(FrameCollection other, bool allowDuplicates)
            {
                // With allowDuplicates false, HasFrame also sees items added earlier in this same
                // loop, so an element repeated in other is added at most once.
                foreach (Element item in other)
                    if (allowDuplicates || !HasFrame(item))
                        Append(item);
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal void Discard(Element element)
            {
                // CollectionBase's Remove throws ArgumentException for a value it doesn't hold, so
                // this check turns discarding an absent element into a no-op; only the first match
                // is removed.
                if (List.Contains(element))
                    List.Remove(element);
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal void InsertAt(int index, Element element)
            {
                List.Insert(index, element);
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal bool HasFrame(Element element)
            {
                return List.Contains(element);
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal Element GetFrame(int index)
            {
                return (Element) List[ index];
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal void SetFrame(int index, Element element)
            {
                List[ index] = element;
            }

        [MethodImpl(MethodImplOptions.NoInlining)] internal int FindIndex(Element element)
            {
                // Returns -1 when the element is absent.
                return List.IndexOf(element);
            }
    }
}
