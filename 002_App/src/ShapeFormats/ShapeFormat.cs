/*
 * Holds two mode-and-value pairs for an animated shape: an accumulate mode with an amount, and a
 * color mode with a color. Each nullable value is stored whatever the current mode, but its getter
 * reports it only while the matching mode is selected and returns null otherwise.
 */
namespace ShapeFormats
{
    using AnimationModes;
    using ColorModes;

    internal class ShapeFormat
    {
        private AccumulateMode accumulate;
        /// <summary>
        /// Nullable so that no amount differs from 0; a value set while another mode is active
        /// stays stored and reappears once Accumulate is set to msoAnimAccumulateAlways.
        /// </summary>
        private float? amount;
        private ColorMode colorMode;
        private uint? color;
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ShapeFormat()
		{
		}

        public AccumulateMode Accumulate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return accumulate;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.accumulate = value;
            }
        }

        public float? Amount
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return (accumulate != AccumulateMode.msoAnimAccumulateAlways) ? null : this.amount;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.amount = value;
            }
        }

        public ColorMode ColorMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.colorMode;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.colorMode = value;
            }
        }

        public uint? Color
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns null for any color mode other than msoAnimColorModeRgb even if Color was
                // set, so callers must set ColorMode as well as Color to have the value read back.
                return (this.colorMode != ColorMode.msoAnimColorModeRgb) ? null : this.color;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.color = value;
            }
        }
    }
}
