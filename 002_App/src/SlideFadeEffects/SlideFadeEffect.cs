/*
 * Builds one timeline frame that fades the slide and scales it horizontally. Each ApplyTiming
 * call, after base.ApplyTiming, clones the slide as a copy at a depth equal to the slide index. It
 * sets the same ArgbColor as FadeEffect and applies a 3×3 matrix whose x scale tracks progress. It
 * then appends the clone to the node's children and calls ZrggHF33y(true) when the timing reaches
 * EndFrameIndex.
 */
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace SlideFadeEffects
{
    internal sealed class SlideFadeEffect : TimelineAnimation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SlideFadeEffect(ShapeAnimation animation, ShapeFrame frame, ushort index, ChainNode result, int start, int end, AnimationTimelineBuilder builder, bool isNew) : base(animation, frame, index, result, start, end, builder, isNew)
        {
            this.Animation = animation;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyTiming(ChainNode node)
        {
            base.ApplyTiming(node);
            ShapeFrame frame = this.GetSlide().Clone() as ShapeFrame;
            frame.SetDepth(this.GetSlideIndex());
            frame.SetIsCopy(true);
            ShapeFrame startFrame;
            if (this.GetTimingFrames() == this.GetStartFrameIndex())
            {
                if (this.GetIsEnabled() && this.GetIsPreview())
                {
                    startFrame = (this.GetSlide().Clone() as ShapeFrame);
                    startFrame.SetDepth(this.GetSlideIndex());
                    this.GetTiming().GetChildren().Add(startFrame);
                    node.GetPendingValues().Add((int)this.GetSlideIndex());
                }
            }
            int num = this.GetTimingFrames() - this.GetStartFrameIndex();
            int color = (int)((float)(255 * (num + 1)) / (float)this.Duration);
            if (this.GetTimingFrames() == this.GetStartFrameIndex())
            {
                frame.SetIsFirst(true);
            }
            float num2;
            if (this.GetIsEnabled())
            {
                // The scale counts frames from 1: with Duration 10 on the fifth frame (k 4),
                // enabled gives 1 − 0.5 = 0.5 and disabled gives 0.5; enabled reaches 0 and
                // disabled reaches 1 when k + 1 equals Duration.
                num2 = 1f - 1f / this.Duration * (float)(this.GetTimingFrames() - this.GetStartFrameIndex() + 1);
            }
            else
            {
                num2 = 1f / this.Duration * (float)(this.GetTimingFrames() - this.GetStartFrameIndex() + 1);
            }
            float[,] array = new float[3, 3];
            array[0, 0] = num2;
            // Row 0 maps x to scale·x plus Left·(1 − scale)·20; Left 40 at scale 0.5 gives a shift
            // of 400, while row 1 and the last row stay identity.
            array[0, 2] = (float)(frame.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - num2)) * 20f;
            array[1, 1] = 1f;
            array[2, 2] = 1f;
            if (this.GetIsEnabled())
            {
                // As in FadeEffect, the last component is 256 − color when enabled, and color
                // otherwise.
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, 256 - color));
            }
            else
            {
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, color));
            }
            frame.E5Kryth5gw(new TransformMatrix(array));
            frame.SetDepth(this.GetSlideIndex());
            node.GetChildren().Add(frame);
            if (this.GetTimingFrames() == this.EndFrameIndex)
            {
                frame.ZrggHF33y(true);
            }
        }
    }
}
