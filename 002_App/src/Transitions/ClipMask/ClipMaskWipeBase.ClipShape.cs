namespace Transitions.ClipMask
{
    abstract partial class ClipMaskWipeBase
    {
        #region Nested Types

        /// <summary>
        /// The way the strips travel: left or right, with the staircase leading at the top or
        /// at the bottom of the slide.
        /// </summary>
        protected enum ClipShape
        {
            /// <summary>
            /// Strips Left-Up: the strips travel left, the lower rows ahead.
            /// </summary>
            LeftTop,

            /// <summary>
            /// Strips Left-Down: the strips travel left, the upper rows ahead.
            /// </summary>
            LeftBottom,

            /// <summary>
            /// Strips Right-Up: the strips travel right, the lower rows ahead.
            /// </summary>
            RightTop,

            /// <summary>
            /// Strips Right-Down: the strips travel right, the upper rows ahead.
            /// </summary>
            RightBottom
        }

        #endregion
    }
}
