/*
 * Keeps an ordered, typed list of Elements2.TextElement items over CollectionBase, with add,
 * insert, remove, lookup and last-item access. It has no serialization of its own. The array
 * constructor ignores a null array, and GetLast returns null rather than throwing when the list is
 * empty.
 */
namespace GradientStops
{
    [System.Reflection.DefaultMember("Item")]
    internal class StopCollection : System.Collections.CollectionBase
    {
        #region Constructors

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StopCollection()
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal StopCollection(Elements2.TextElement[] script_action_array)
        {
            // A null array leaves the collection empty instead of reaching AddRange, whose foreach
            // would throw on null.
            if (script_action_array != null)
                this.AddRange(script_action_array);
        }

        #endregion

        #region Methods

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elements2.TextElement GetLast()
        {
            // With an empty list the result is null; with three items it is GetItem(2).
            if (this.Count == 0)
                return null;
            return this.GetItem(this.Count - 1);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal Elements2.TextElement AddStop(Elements2.TextElement script_action)
        {
            // No duplicate check is made, so the same element can be added twice; the argument is
            // returned for further use by the caller.
            List.Add(script_action);
            return script_action;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddRange(Elements2.TextElement[] script_action_array)
        {
            foreach (Elements2.TextElement script_action in script_action_array)
                this.AddStop(script_action);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RemoveStop(Elements2.TextElement script_action)
        {
            // Absent elements are ignored, and if an element appears more than once, only its
            // first occurrence is removed.
            if (List.Contains(script_action))
                List.Remove(script_action);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void InsertStop(int int_frame, Elements2.TextElement script_action)
        {
            // int_frame is a list position here, valid from 0 to Count inclusive, with Count
            // meaning append.
            List.Insert(int_frame, script_action);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool ContainsStop(Elements2.TextElement script_action)
        {
            return List.Contains(script_action);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal Elements2.TextElement GetItem(int int_frame)
        {
            // Out-of-range positions throw from the underlying list, and the cast assumes only
            // TextElement items were stored.
            return (Elements2.TextElement)List[int_frame];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        internal void SetItem(int int_index, Elements2.TextElement script_action)
        {
            List[int_index] = script_action;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal int IndexOfStop(Elements2.TextElement script_action)
        {
            // Returns -1 when the element is absent.
            return List.IndexOf(script_action);
        }

        #endregion
    }
}
