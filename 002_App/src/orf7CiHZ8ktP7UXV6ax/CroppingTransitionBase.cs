/*
 * Empty abstract base whose protected constructor allows creation only through subclasses.
 */
namespace orf7CiHZ8ktP7UXV6ax
{
    using System.Runtime.CompilerServices;

    internal abstract class CroppingTransitionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected CroppingTransitionBase()
        {
        }
    }
}
