/*
 * Produces one frame of a combined spin and zoom per ApplyTiming call. A copy of the slide frame
 * gets a matrix that scales uniformly and rotates, then is shifted so the centre of its bounds
 * stays in place. With the enabled flag set, the angle falls from 360 toward 0 and the scale from
 * 1 toward 0.5; otherwise both run the opposite way.
 */
using Microsoft.Office.Core;
using System.Drawing.Drawing2D;
using Microsoft.Office.Interop.PowerPoint;

namespace SpiralEffects
{
    internal sealed class SpiralEffect : Presentation.Animation.Timeline.TimelineAnimation
    {
        internal SpiralEffect(Presentation.Animation.ShapeAnimation animation, JSgOr1t5ergTLo1b61R.ShapeFrame frame, ushort depth, Tree.Core.ChainNode node, int startFrame, int endFrame, PowerPointAnimation.AnimationTimelineBuilder builder, bool flag) : base(animation, frame, depth, node, startFrame, endFrame, builder, flag)
        {
            Animation = animation;
        }

        public override void ApplyTiming(Tree.Core.ChainNode node)
        {
            base.ApplyTiming(node);

            JSgOr1t5ergTLo1b61R.ShapeFrame frame = (JSgOr1t5ergTLo1b61R.ShapeFrame)GetSlide().Clone();
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);

            int step = GetTimingFrames() - GetStartFrameIndex();

            // The unchanged preview clone is added only on the first step of an enabled run.
            if (step == 0 && GetIsEnabled() && GetIsPreview())
            {
                JSgOr1t5ergTLo1b61R.ShapeFrame initial = (JSgOr1t5ergTLo1b61R.ShapeFrame)GetSlide().Clone();
                initial.SetDepth(GetSlideIndex());
                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(initial);
            }

            if (step == 0)
            {
                frame.SetIsFirst(true);
            }

            float angle;
            float scale;
            if (GetIsEnabled())
            {
                // With Duration 10 at step 4 and enabled set, the angle is 360 - 36 * 5 = 180 and
                // the scale is 1 - 0.05 * 5 = 0.75.
                angle = 360f - 360f / Duration * (step + 1);
                scale = 1 - 0.5f / Duration * (step + 1);
            }
            else
            {
                angle = 360f / Duration * (step + 1);
                scale = 0.5f + 0.5f / Duration * (step + 1);
            }

            LqnXFR2oGF9O3AiCosh.TransformMatrix matrix = new LqnXFR2oGF9O3AiCosh.TransformMatrix();
            matrix.Scale(scale, scale);
            matrix.Rotate(angle);
            // The bounds centre is scaled by 20 to match the matrix and pushed through it; the
            // difference is then applied as a translation on RRAznZ0eK.
            int[] center = new[] { (frame.pgCjlOVaU().MA5AoGJ5Q().Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2) * 20, (frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2) * 20 };
            int[] moved = matrix.TransformPoint(center[0], center[1]);

            frame.E5Kryth5gw(matrix);
            frame.RRAznZ0eK().Translate(center[0] - moved[0], center[1] - moved[1]);

            // The final step of an enabled run adds no frame to the node, though ZrggHF33y still
            // runs at EndFrameIndex.
            if (!(GetIsEnabled() && step == Duration - 1))
            {
                frame.SetDepth(GetSlideIndex());
                node.GetChildren().Add(frame);
            }

            if (GetTimingFrames() == EndFrameIndex)
            {
                frame.ZrggHF33y(true);
            }
        }
    }
}
