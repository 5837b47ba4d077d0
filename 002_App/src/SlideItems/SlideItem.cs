/*
 * Groups a shape's format, effect and timing objects into one item that callers fill in through
 * plain properties.
 */
namespace SlideItems
{
    using ItemEffects;
    using ItemTimings;
    using ShapeFormats;

    /// <summary>
    /// All three references start as null, since the constructor assigns nothing, and the setters
    /// accept any value including null, so readers must check each property before use.
    /// </summary>
    internal class SlideItem
    {
        private ShapeFormat format;
        private ItemEffect effect;
        private ItemTiming timing;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SlideItem()
		{
		}

        /// <summary>
        /// Returns the stored object itself, so changes made through it, such as to ShapeFormat's
        /// modes, are seen by every holder of this item.
        /// </summary>
        public ShapeFormat Format
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return format;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                format = value;
            }
        }

        public ItemEffect Effect
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return effect;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                effect = value;
            }
        }

        public ItemTiming Timing
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return timing;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                timing = value;
            }
        }
	}
}
