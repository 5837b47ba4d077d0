/*
 * Builds one timeline frame that fades the slide and slides it vertically. Each ApplyTiming call,
 * after base.ApplyTiming, clones the slide as a copy at a depth equal to the slide index and gives
 * it an identity 3×3 matrix plus a vertical translation tied to progress. It sets its ArgbColor,
 * appends it to the node's children and calls ZrggHF33y(true) when the timing reaches
 * EndFrameIndex. Enabled frames shift ever further by a distance based on the shape's Bottom;
 * disabled frames start at a distance based on the stage height and Top and close it to 0. On an
 * enabled preview's start frame, an extra clone and a pending slide index are recorded too.
 */
using System;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace VerticalSlideEffects
{
    internal sealed class VerticalSlideEffect : TimelineAnimation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal VerticalSlideEffect(ShapeAnimation animation, ShapeFrame frame, ushort index, ChainNode result, int start, int end, AnimationTimelineBuilder builder, bool isNew) : base(animation, frame, index, result, start, end, builder, isNew)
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
            if (this.GetStartFrameIndex() == this.GetTimingFrames() && this.GetIsEnabled() && this.GetIsPreview())
            {
                startFrame = (this.GetSlide().Clone() as ShapeFrame);
                startFrame.SetDepth(this.GetSlideIndex());
                node.GetPendingValues().Add((int)this.GetSlideIndex());
                this.GetTiming().GetChildren().Add(startFrame);
            }
            int num = this.GetTimingFrames() - this.GetStartFrameIndex();
            // This value is rounded rather than truncated: Duration 10 and num 4 give 127.5, which
            // Convert.ToInt32 rounds to the even 128, so the enabled component is 128.
            int color = Convert.ToInt32((float)(255 * (num + 1)) / (float)this.Duration);
            if (this.GetStartFrameIndex() == this.GetTimingFrames())
            {
                frame.SetIsFirst(true);
            }
            float[,] array;
            if (this.GetIsEnabled())
            {
                // 0.2·20 makes the factor 4: Bottom 100, Duration 10 and the fifth frame give
                // 100·4·0.5 = 200, so row 1 gets −200, reaching −400 when k + 1 equals Duration.
                float num2 = (float)frame.pgCjlOVaU().MA5AoGJ5Q().Bottom * 0.2f * 20f * ((float)(this.GetTimingFrames() + 1 - this.GetStartFrameIndex()) / (float)this.Duration);
                array = new float[,]
                {
                    {
                        1f,
                        0f,
                        0f
                    },
                    {
                        0f,
                        1f,
                        0f
                    },
                    {
                        0f,
                        0f,
                        1f
                    }
                };
                array[1, 2] = -num2;
            }
            else
            {
                int height = this.GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                // num3 is the part of the full distance, (stage height − Top)·4, covered so far.
                float num3 = (float)(height - frame.pgCjlOVaU().MA5AoGJ5Q().Top) * 0.2f * 20f * ((float)(this.GetTimingFrames() + 1 - this.GetStartFrameIndex()) / (float)this.Duration);
                array = new float[,]
                {
                    {
                        1f,
                        0f,
                        0f
                    },
                    {
                        0f,
                        1f,
                        0f
                    },
                    {
                        0f,
                        0f,
                        1f
                    }
                };
                // Full distance minus progress, so the translation shrinks to 0 when k + 1 equals
                // Duration: stage height 540 and Top 140 give 1600, then 800 on the fifth of 10
                // frames.
                array[1, 2] = (float)(this.GetEasing().GetPlaybackOptions().GetStageBounds().Height - frame.pgCjlOVaU().MA5AoGJ5Q().Top) * 0.2f * 20f - num3;
            }
            frame.E5Kryth5gw(new TransformMatrix(array));
            frame.SetDepth(this.GetSlideIndex());
            if (this.GetIsEnabled())
            {
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, 256 - color));
            }
            else
            {
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, color));
            }
            node.GetChildren().Add(frame);
            if (this.GetTimingFrames() == this.EndFrameIndex)
            {
                frame.ZrggHF33y(true);
            }
        }
    }
}
