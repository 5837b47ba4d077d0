/*
 * Defines a StyleRecord subtype built from a FramePairTween and a style index, whose Visit
 * overrides do nothing and whose accessors read and replace the inherited styleData as a
 * FramePairTween.
 */
namespace App.Shapes2
{
    using System.Runtime.CompilerServices;

    internal class InlineDecorator : lpRAsaNY69p8X6xqs0.StyleRecord
    {
        #region Header

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal InlineDecorator(J8Q0MnjoVnHnUliOvJ8.FramePairTween tween, uint styleIndex) : base(tween, styleIndex)
        {
        }

        #endregion

        #region 访问

        /// <summary>
        /// Visiting a Sprite leaves it unchanged, and the PlacedObject overload below does the
        /// same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Visit(Sprites.Sprite sprite)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Visit(Placements.PlacedObject placedObject)
        {
        }

        #endregion

        #region 私有成员
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal J8Q0MnjoVnHnUliOvJ8.FramePairTween GetFillStyles()
        {
            // Returns null when styleData is null or holds something other than a FramePairTween.
            return styleData as J8Q0MnjoVnHnUliOvJ8.FramePairTween;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal void SetFillStyles(J8Q0MnjoVnHnUliOvJ8.FramePairTween tween)
        {
            styleData = tween;
        }
        #endregion
    }
}
