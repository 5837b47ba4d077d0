/*
 * A transition that moves a shape horizontally. For each frame it builds a translation matrix
 * whose x offset is the slide width times the progress ratio, converted to twips, and applies it
 * to the shape.
 */
using Microsoft.Office.Interop.PowerPoint;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using xWWnIcXKqGM271hEwkL;

namespace Transitions
{
    internal class SlideTransition : TransitionEffects.TransformTransitionBase
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="transition"></param>
        /// <param name="slide"></param>
        /// <param name="priority"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SlideTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder slide, int priority)
            : base(transition, slide, priority)
        { }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ComputeFrames(int msecond, float ratio, ShapeFrame shape, ShapeFrame frame, ref bool visible, ref bool swapBufers)
        {
            var delta = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
            // Only the x translation is set. For a slide 720 wide at ratio 0.5 the offset is
            // ToTwips(360), and y stays 0. The time, the second frame and both ref flags are left
            // unchanged.
            delta[0, 2] = NumericHelper.ToTwips(GetSlideSize().Width * ratio);

            shape.E5Kryth5gw(new TransformMatrix(delta));
        }
    }
}
