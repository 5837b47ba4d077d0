/*
 * Builds one timeline frame that fades the slide and scales it along one axis through five phases.
 * Each ApplyTiming call, after base.ApplyTiming, clones the slide as a copy at a depth equal to
 * the slide index and derives a scale factor from the frames elapsed. It puts that factor in a 3×3
 * matrix with a centre-based translation, appends the clone to the node's children and calls
 * ZrggHF33y(true) when the timing reaches EndFrameIndex. Horizontal and None directions scale x;
 * any other direction scales y. The factor passes through negative values, which mirror the slide
 * on that axis.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;
using NikwX8UyHcmooiNTV0I;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace ZigzagSlideEffects
{
    internal sealed class ZigzagSlideEffect : TimelineAnimation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ZigzagSlideEffect(ShapeAnimation animation, ShapeFrame frame, ushort index, ChainNode result, int start, int end, AnimationTimelineBuilder builder, bool isNew) : base(animation, frame, index, result, start, end, builder, isNew)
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
            float[,] array;
            // On an enabled preview's start frame, a clone not marked as a copy goes to the
            // timing's children and the slide index is recorded as pending on the node.
            if (this.GetTimingFrames() == this.GetStartFrameIndex() && this.GetIsEnabled() && this.GetIsPreview())
            {
                ShapeFrame startFrame = this.GetSlide().Clone() as ShapeFrame;
                startFrame.SetDepth(this.GetSlideIndex());
                node.GetPendingValues().Add((int)this.GetSlideIndex());
                this.GetTiming().GetChildren().Add(startFrame);
            }
            // Phase bounds are Duration·n/5 with integer division; for Duration 12 they are 2, 4,
            // 7 and 9, so phases can differ in length by one frame.
            int num = this.GetTimingFrames() - this.GetStartFrameIndex();
            int color = (int)((float)(255 * (num + 1)) / (float)this.Duration);
            if (num == 0)
            {
                frame.SetIsFirst(true);
            }
            float num2 = 0f;
            int num3;
            // num3 cancels out of each formula that uses it, leaving 5·(local+1)/Duration; it
            // matters only as a divisor, where a zero size makes the result NaN.
            if (this.GetDirectionKind() == AnimationDirectionKind.Horizontal)
            {
                Rectangle position = frame.pgCjlOVaU().MA5AoGJ5Q();
                num3 = position.Width;
            }
            else
            {
                Rectangle position2 = frame.pgCjlOVaU().MA5AoGJ5Q();
                num3 = position2.Height;
            }
            if (this.GetIsEnabled())
            {
                // Enabled sequence for Duration 10 (phase length 2): 0.5, 0, −0.5, −1, −0.5, 0,
                // 0.5, 1, 0.5, 0, ending at zero scale.
                if (num < this.Duration / 5)
                {
                    num2 = 1f - (float)num3 / (float)this.Duration * 5f * (float)(num + 1) / (float)num3;
                }
                else if (num >= this.Duration / 5 && num < this.Duration * 2 / 5)
                {
                    // Each later phase rebases num to a local index before applying its formula.
                    num -= this.Duration / 5;
                    num2 = -((float)num3 / (float)this.Duration * 5f * (float)(num + 1)) / (float)num3;
                }
                else if (num >= this.Duration * 2 / 5 && num < this.Duration * 3 / 5)
                {
                    num -= this.Duration * 2 / 5;
                    num2 = -(1f - (float)num3 / (float)this.Duration * 5f * (float)(num + 1) / (float)num3);
                }
                else if (num >= this.Duration * 3 / 5 && num < this.Duration * 4 / 5)
                {
                    num -= this.Duration * 3 / 5;
                    num2 = (float)num3 / (float)this.Duration * 5f * (float)(num + 1) / (float)num3;
                }
                else
                {
                    num -= this.Duration * 4 / 5;
                    num2 = 1f - (float)num3 / (float)this.Duration * 5f * (float)(num + 1) / (float)num3;
                }
                // The last ArgbColor component uses the truncated color: 256 − color when enabled,
                // color when disabled, as in FadeEffect.
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, 256 - color));
            }
            else
            {
                // Disabled sequence for Duration 10: 0.5, 1, 0.5, 0, −0.5, −1, −0.5, 0, 0.5, 1,
                // ending at full size.
                if (num < this.Duration / 5)
                {
                    num2 = (float)num3 / (float)this.Duration * 5f * (float)(num + 1) / (float)num3;
                }
                else if (num >= this.Duration / 5 && num < this.Duration * 2 / 5)
                {
                    num -= this.Duration / 5;
                    num2 = 1f - (float)num3 / (float)this.Duration * 5f * (float)(num + 1) / (float)num3;
                }
                else if (num >= this.Duration * 2 / 5 && num < this.Duration * 3 / 5)
                {
                    num -= this.Duration * 2 / 5;
                    num2 = -((float)num3 / (float)this.Duration * 5f * (float)(num + 1)) / (float)num3;
                }
                else if (num >= this.Duration * 3 / 5 && num < this.Duration * 4 / 5)
                {
                    num -= this.Duration * 3 / 5;
                    num2 = -(1f - (float)num3 / (float)this.Duration * 5f * (float)(num + 1) / (float)num3);
                }
                else
                {
                    // The last phase runs to the end, so the shape ends at its full size even
                    // when Duration is no multiple of 5 (with 12, this phase has 3 frames).
                    num -= this.Duration * 4 / 5;
                    num2 = (float)(num + 1) / (float)(this.Duration - this.Duration * 4 / 5);
                }
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, color));
            }
            if (this.GetDirectionKind() == AnimationDirectionKind.Horizontal || this.GetDirectionKind() == AnimationDirectionKind.None)
            {
                array = new float[3, 3];
                array[0, 0] = num2;
                // The translation is (Left + Width/2)·(1 − scale)·20, tied to the centre of the
                // bounds: Left 40 and Width 100 at scale 0.5 give 90·0.5·20 = 900.
                array[0, 2] = (float)(frame.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - num2) + (float)(frame.pgCjlOVaU().MA5AoGJ5Q().Width - frame.pgCjlOVaU().MA5AoGJ5Q().Width * num2) / 2f) * 20f;
                array[1, 1] = 1f;
                array[2, 2] = 1f;
            }
            else
            {
                array = new float[3, 3];
                array[0, 0] = 1f;
                array[1, 1] = num2;
                // This is the same centre term on y, built from Top and Height, with x left
                // unscaled.
                array[1, 2] = (float)(frame.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - num2) + (float)(frame.pgCjlOVaU().MA5AoGJ5Q().Height - frame.pgCjlOVaU().MA5AoGJ5Q().Height * num2) / 2f) * 20f;
                array[2, 2] = 1f;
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
