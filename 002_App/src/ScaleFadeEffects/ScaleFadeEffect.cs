/*
 * Produces one frame of a horizontal stretch with a colour ramp per ApplyTiming call. A copy of
 * the slide frame is scaled along x by a factor between 1 and 1.5 and shifted so its horizontal
 * centre stays put. It is then given a colour whose last component ramps with the step and is
 * appended to the node's children. The enabled flag picks the direction: growing and lowering when
 * set, shrinking and raising otherwise.
 */
using Microsoft.Office.Core;
using System.Drawing.Drawing2D;
using Microsoft.Office.Interop.PowerPoint;
using MtkQ65459tmeDsgyXGA;

namespace ScaleFadeEffects
{
    internal sealed class ScaleFadeEffect : Presentation.Animation.Timeline.TimelineAnimation
    {
        internal ScaleFadeEffect(Presentation.Animation.ShapeAnimation animation, JSgOr1t5ergTLo1b61R.ShapeFrame frame, ushort depth, Tree.Core.ChainNode node, int startFrame, int endFrame, PowerPointAnimation.AnimationTimelineBuilder builder, bool flag) : base(animation, frame, depth, node, startFrame, endFrame, builder, flag)
        {
            Animation = animation;
        }

        public override void ApplyTiming(Tree.Core.ChainNode node)
        {
            base.ApplyTiming(node);

            JSgOr1t5ergTLo1b61R.ShapeFrame frame = (JSgOr1t5ergTLo1b61R.ShapeFrame)GetSlide().Clone();
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);

            // Only on the first step of an enabled preview is an unscaled clone added to the
            // timing node, with the slide index queued in the node's pending values.
            if (GetTimingFrames() == GetStartFrameIndex() && GetIsEnabled() && GetIsPreview())
            {
                JSgOr1t5ergTLo1b61R.ShapeFrame initial = (JSgOr1t5ergTLo1b61R.ShapeFrame)GetSlide().Clone();
                initial.SetDepth(GetSlideIndex());
                GetTiming().GetChildren().Add(initial);
                node.GetPendingValues().Add((int)GetSlideIndex());
            }

            int step = GetTimingFrames() - GetStartFrameIndex();
            // The cast truncates: Duration 10 at step 4 gives 127.
            int alpha = (int)((255 * (step + 1)) / (float)Duration);

            if (GetTimingFrames() == GetStartFrameIndex())
            {
                frame.SetIsFirst(true);
            }

            float scale;
            if (GetIsEnabled())
            {
                // With Duration 10 at step 4, scale is 1 + 0.05 * 5 = 1.25, and the last step
                // reaches 1.5.
                scale = 1 + 0.5f / Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
            }
            else
            {
                scale = 1.5f - 0.5f / Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
            }

            // The x offset is 20 times Left(1 - s) + W(1 - s)/2, which maps the bounds' centre
            // Left + W/2 back onto itself.
            float[,] matrix =
                            { 
								{ scale, 0, (frame.pgCjlOVaU().MA5AoGJ5Q().Left * (1 - scale) + (frame.pgCjlOVaU().MA5AoGJ5Q().Width - frame.pgCjlOVaU().MA5AoGJ5Q().Width * scale) / 2) * 20 }, 
								{ 0, 1, 0 },
								{ 0, 0, 1 } 
							};

            frame.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
            frame.SetDepth(GetSlideIndex());
            if (GetIsEnabled())
            {
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, 256 - alpha));
            }
            else
            {
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));
            }
            node.GetChildren().Add(frame);
			
            if (GetTimingFrames() == EndFrameIndex)
            {
                frame.ZrggHF33y(true);
            }
        }
    }
}
