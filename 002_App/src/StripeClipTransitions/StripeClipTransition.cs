/*
 * Builds a transition in which two cloned pairs of the back and front frames move vertically in
 * opposite directions, each pair grouped with its own set of vertical stripes so that the two sets
 * interleave across the slide. ComputeFrames clones the base frames and gives each clone its own
 * transform, offset by an amount that grows with progress. It then groups each pair under a stack
 * together with a stripe target from CreateStripeMask. Finally it queues one root frame holding
 * both stacks in the base class's pending frames.
 */
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using LqnXFR2oGF9O3AiCosh;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;
using JSgOr1t5ergTLo1b61R;
using xWWnIcXKqGM271hEwkL;
using TransitionEffects;

namespace StripeClipTransitions
{
    class StripeClipTransition : TransitionEffects.TransformTransitionBase
    {
        private readonly Rectangle slideBounds;

        /// <summary>
        /// This is the stripe width in pixels; stripes repeat every 108 pixels, twice this width,
        /// so the unshifted and shifted sets alternate without overlapping.
        /// </summary>
        private const int ast = 54;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StripeClipTransition(SlideShowTransition transitionSettings, SlideTransitions3.TransitionBuilder outputSwf, int slideTransitionAnimationSpeed)
            : base(transitionSettings, outputSwf, slideTransitionAnimationSpeed)
        {
            this.slideBounds = new Rectangle(0, 0, this.GetSlideSize().Width, this.GetSlideSize().Height);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private AnimationTarget CreateStripeMask(j6ijDNjxnyarhpxCYDG.TransitionContext context, bool shifted)
        {
            GeometryBuilder geometry = new GeometryBuilder(this.slideBounds);

            AnimationTarget ret = new AnimationTarget(context, geometry.IblHuUQNI(), true);
            ret.SetDepth(1);
            ret.AcYYTuLfT(9998);

            // The shifted set starts one stripe width in and fills the gaps of the unshifted set:
            // unshifted stripes cover 0–54, 108–162 and so on, shifted ones 54–108, 162–216, until
            // x reaches the slide width, so the last stripe may run past the right edge.
            int x = shifted ? ast : 0;
            while (x < this.GetSlideSize().Width)
            {
                geometry.TP2asknW9(new System.Drawing.Rectangle(x, 0, ast, this.GetSlideSize().Height));
                x += 108;
            }

            return ret;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void ComputeFrames(int frame, float progress, ShapeFrame current, ShapeFrame next, ref bool handled, ref bool completed)
        {
            // Both flags are set false on every call, and current and next are never touched,
            // because this frame's output goes through the pending-frame list instead.
            completed = false;
            handled = false;

            // A new root and two stacks are created on every call, so each frame gets its own
            // tree.
            ShapeFrame root = new ShapeFrame(this.GetFrontFrame().nb(), true);
            ShapeFrame firstStack = new ShapeFrame(root.nb(), true);
            ShapeFrame secondStack = new ShapeFrame(root.nb(), true);

            // The base frames are cloned because each copy receives its own transform below; an
            // as-cast yields null when a clone is not a ShapeFrame.
            ShapeFrame firstBack = this.GetBackFrame().Clone() as ShapeFrame;
            ShapeFrame firstFront = this.GetFrontFrame().Clone() as ShapeFrame;
            ShapeFrame secondBack = this.GetBackFrame().Clone() as ShapeFrame;
            ShapeFrame secondFront = this.GetFrontFrame().Clone() as ShapeFrame;

            // If any clone is null, both stacks stay empty, but the root holding them is still
            // queued below.
            if (firstBack != null && firstFront != null && secondBack != null && secondFront != null)
            {
                // Get samples for up and down sliding in.
                int offsetY = -NumericHelper.J5Nf4iR7q(System.Convert.ToInt32(this.GetSlideSize().Height * progress));

                // Create each direction.
                TransformMatrix firstBackMatrix = TransformTransitionBase.CreateIdentityMatrix(), firstFrontMatrix = TransformTransitionBase.CreateIdentityMatrix(), secondBackMatrix = TransformTransitionBase.CreateIdentityMatrix(), secondFrontMatrix = TransformTransitionBase.CreateIdentityMatrix();

                firstBack.E5Kryth5gw(firstBackMatrix);
                firstFront.E5Kryth5gw(firstFrontMatrix);
                secondBack.E5Kryth5gw(secondBackMatrix);
                secondFront.E5Kryth5gw(secondFrontMatrix);

                // Both values passed for the first pair contain offsetY and differ only by the
                // helper's value for the full slide height, so back and front keep that fixed gap
                // at every progress.
                firstBackMatrix.PDQr6mWuZ(0, offsetY);
                firstFrontMatrix.PDQr6mWuZ(0, NumericHelper.J5Nf4iR7q(this.GetSlideSize().Height) + offsetY);

                // The second pair receives the negation of each value given to the first, so it
                // mirrors the first pair's motion in the opposite vertical direction.
                secondBackMatrix.PDQr6mWuZ(0, -offsetY);
                secondFrontMatrix.PDQr6mWuZ(0, -NumericHelper.J5Nf4iR7q(this.GetSlideSize().Height) - offsetY);

                // Add them to their timeline.
                firstStack.adh().Add(this.CreateStripeMask(firstFront.nb(), false));
                // The unshifted stripes go to the first stack and the shifted ones to the second,
                // so the two opposite motions interleave stripe by stripe; each stripe target is
                // added ahead of its stack's back and front frames.
                secondStack.adh().Add(this.CreateStripeMask(secondFront.nb(), true));

                firstStack.adh().Add(firstBack);
                firstStack.adh().Add(firstFront);

                secondStack.adh().Add(secondBack);
                secondStack.adh().Add(secondFront);
            }

            // Add that to the top level.
            root.adh().Add(firstStack);
            root.adh().Add(secondStack);

            // Add the whole thing as a last effect.
            this.GetPendingFrames().Add(root);
        }
    }
}
