/*
 * Produces one frame of a two-phase movement per ApplyTiming call. A copy of the slide frame gets
 * a colour whose last component ramps with the step. In the first half of the steps it is
 * translated by offsets built from its bounds and rotated about its bounds' centre, starting at
 * 300 degrees. In the second half it moves along a fixed line that ends at zero offset. The
 * enabled flag reverses both the step and the ramp, so the same path plays backwards.
 */
using System;

using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;
using System.Drawing.Drawing2D;
using MtkQ65459tmeDsgyXGA;

namespace ZoomFadeEffects
{
    internal sealed class ZoomFadeEffect : Presentation.Animation.Timeline.TimelineAnimation
    {
        internal ZoomFadeEffect(Presentation.Animation.ShapeAnimation animation, JSgOr1t5ergTLo1b61R.ShapeFrame frame, ushort depth, Tree.Core.ChainNode node, int startFrame, int endFrame, PowerPointAnimation.AnimationTimelineBuilder builder, bool flag) : base(animation, frame, depth, node, startFrame, endFrame, builder, flag)
        {
            Animation = animation;
        }

        public override void ApplyTiming(Tree.Core.ChainNode node)
        {
            base.ApplyTiming(node);

            JSgOr1t5ergTLo1b61R.ShapeFrame frame = (JSgOr1t5ergTLo1b61R.ShapeFrame)GetSlide().Clone();
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);

            float[,] matrix;
            int step = GetTimingFrames() - GetStartFrameIndex();
            // Convert.ToInt32 rounds to the nearest value, with ties going to even, rather than
            // truncating.
            int alpha = Convert.ToInt32((255 * (step + 1)) / (float)Duration);

            if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
            {
                JSgOr1t5ergTLo1b61R.ShapeFrame initial = (JSgOr1t5ergTLo1b61R.ShapeFrame)GetSlide().Clone();
                initial.SetDepth(GetSlideIndex());
                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(initial);
            }
            if (GetStartFrameIndex() == GetTimingFrames())
            {
                frame.SetIsFirst(true);
            }
            if (GetIsEnabled())
            {
                alpha = 255 - Convert.ToInt32((255 * (step + 1)) / (float)Duration);
                // Reversing the step makes the first enabled step use the last disabled pose;
                // Duration 10 maps step 0 to 9.
                step = Duration - 1 - step;
            }

            // Duration / 2 is integer division; with Duration 1 it is 0, so this branch is never
            // taken and the Duration - 1 divisor below never reaches zero.
            if (step < Duration / 2)
            {
                int angleRange;
                float offsetX = (frame.pgCjlOVaU().MA5AoGJ5Q().Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width + 200) * 20 * 2 * (float)(step + 1) / Duration;
                float offsetY = (frame.pgCjlOVaU().MA5AoGJ5Q().Height + 200) * 20 * 2 * (float)(step + 1) / Duration;

                float[,] translation = {
                                   {1, 0, 0},
                                   {0, 1, 0},
                                   {0, 0, 1}
                               };
                translation[0, 2] = (frame.pgCjlOVaU().MA5AoGJ5Q().Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width + 166) * 20 - offsetX;
                translation[1, 2] = -(frame.pgCjlOVaU().MA5AoGJ5Q().Height + 146) * 20 + offsetY;
                matrix = translation;
                frame.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
                frame.RRAznZ0eK().PDQr6mWuZ(xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(frame.pgCjlOVaU().MA5AoGJ5Q().Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2), xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2));
                angleRange = 60;
                // Rotation starts at 300 and adds 120 * step / (Duration - 1); Duration 10 at step
                // 4 gives about 353.3. The two PDQr6mWuZ calls bracket it with the centre and its
                // negation.
                frame.RRAznZ0eK().Rotate(300 + (angleRange * 2 * step) / (float)(Duration - 1));
                frame.RRAznZ0eK().PDQr6mWuZ(xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(-(frame.pgCjlOVaU().MA5AoGJ5Q().Left + frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)), xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(-(frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)));
            }
            else
            {
                // With Duration 10, steps 5 to 9 become 0 to 4, so x runs from -544 to 0 and y
                // from 864 to 0, ending at zero translation.
                step -= Duration / 2;
                float offsetX = 1360 * (float)(step + 1) / Duration;
                float offsetY = 2160 * (float)(step + 1) / Duration;

                float[,] translation = {
                                  {1, 0, 0},
                                  {0, 1, 0},
                                  {0, 0, 1}
                              };
                translation[0, 2] = -680 + offsetX;
                translation[1, 2] = 1080 - offsetY;

                matrix = translation;
                frame.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
            }

            frame.SetDepth(GetSlideIndex());
            frame.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));
            node.GetChildren().Add(frame);

            if (GetTimingFrames() == EndFrameIndex)
            {
                frame.ZrggHF33y(true);
            }
        }
    }
}
