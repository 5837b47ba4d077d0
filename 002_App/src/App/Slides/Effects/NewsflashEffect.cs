/*
 * Spins and scales the incoming slide about the slide centre. For each frame it builds a matrix
 * that rotates by −360·progress and scales by progress, and applies it to the target only.
 */
namespace App.Slides.Effects
{
    using JSgOr1t5ergTLo1b61R;
    using LqnXFR2oGF9O3AiCosh;
    using Microsoft.Office.Interop.PowerPoint;
    using SlideTransitions3;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using TransitionEffects;
    using xWWnIcXKqGM271hEwkL;

    internal class NewsflashEffect : TransformTransitionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public NewsflashEffect(SlideShowTransition transition, TransitionBuilder builder, int index) : base(transition, builder, index, true)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void ComputeFrames(int frameIndex, float progress, ShapeFrame source, ShapeFrame target, ref bool firstFlag, ref bool secondFlag)
        {
            Point midPoint = this.GetSlideCenter();
            // Both centre coordinates pass through NumericHelper.J5Nf4iR7q before use.
            Point point = new Point(NumericHelper.J5Nf4iR7q(midPoint.X), NumericHelper.J5Nf4iR7q(this.GetSlideCenter().Y));
            TransformMatrix item = TransformTransitionBase.CreateIdentityMatrix();
            // The rotation and the scale are each bracketed by PDQr6mWuZ with the centre and its
            // negation. At progress 0.5 this gives a half turn at half size; at 1, a full turn at
            // full size.
            item.PDQr6mWuZ(point.X, point.Y);
            item.Rotate(-360f * progress);
            item.PDQr6mWuZ(-point.X, -point.Y);
            item.PDQr6mWuZ(point.X, point.Y);
            item.Scale(progress, progress);
            item.PDQr6mWuZ(-point.X, -point.Y);
            target.E5Kryth5gw(item);
        }
    }
}
