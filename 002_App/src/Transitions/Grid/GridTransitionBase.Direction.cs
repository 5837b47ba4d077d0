namespace Transitions.Grid
{
    abstract partial class GridTransitionBase
    {
        #region Nested Types

        /// <summary>
        /// The direction the cells of a checkerboard open in: Left gives cells twice as wide
        /// (Checkerboard Across), Down cells twice as high (Checkerboard Down).
        /// </summary>
        protected enum VvMpjeNTJrnfWNtIkDJ
        {
            Left,
            Down
        }

        #endregion
    }
}
