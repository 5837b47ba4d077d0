namespace orf7CiHZ8ktP7UXV6ax
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Base of the subtables of an OpenType lookup (single substitution, ligature substitution).
    /// It declares no members, so subclasses inherit nothing from it.
    /// </summary>
    internal abstract class LookupSubtable
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected LookupSubtable()
        {
        }
    }
}
