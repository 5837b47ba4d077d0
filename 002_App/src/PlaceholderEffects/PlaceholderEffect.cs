/*
 * An effect that does nothing: its constructor and InitEffect are empty.
 */
using System.Runtime.CompilerServices;

namespace PlaceholderEffects
{
    internal class PlaceholderEffect : JvOisUx17PPS4uM8rW.EffectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PlaceholderEffect()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void InitEffect()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            // Clone returns null, not a copy, so anything that clones this effect receives null.
            return null;
        }
    }
}
