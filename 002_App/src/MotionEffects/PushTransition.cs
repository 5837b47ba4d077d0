/*
 * One push-transition step: only the back frame is moved, by a translation that grows with
 * progress, while the front frame and both visibility flags keep the values Animate gives them.
 */
using TransitionEffects;
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
namespace MotionEffects
{
    internal class PushTransition : TransformTransitionBase
    {
        public PushTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int frameCount)
        : base(transition, builder, frameCount)
        {
        }

        protected override void ComputeFrames(int step, float progress, JSgOr1t5ergTLo1b61R.ShapeFrame back, JSgOr1t5ergTLo1b61R.ShapeFrame front, ref bool showFirst, ref bool showSecond)
        {
            float[,] matrix;
            float[,] values = new float[,] { { 1f, 0f, 0f }, { 0f, 1f, 0f }, { 0f, 0f, 1f } };
            // Entry [1,2] of the identity matrix carries the offset, which is the slide height
            // times progress, converted to twips and negated; with progress 0.5 the back frame
            // shifts by minus half the slide height.
            values[1, 2] = -xWWnIcXKqGM271hEwkL.NumericHelper.ToTwips((float)(GetSlideSize().Height) * progress);
            matrix = values;
            back.E5Kryth5gw(new TransformMatrix(matrix));
        }
    }
}
