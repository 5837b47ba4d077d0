/*
 * Each ApplyTiming call, after base.ApplyTiming, clones the slide, marks the clone as a copy at a
 * depth equal to the slide index, gives it an ArgbColor whose last component follows the frames
 * elapsed since the start, sets it as first on the start frame, calls ZrggHF33y(true) when the
 * timing reaches EndFrameIndex, and appends it to the node's children. On the first frame of an
 * enabled preview, it also adds a clone not marked as a copy to the timing's children and records
 * the slide index in the node's pending values.
 */
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using MtkQ65459tmeDsgyXGA;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace FadeEffects2
{
    internal sealed class FadeEffect : TimelineAnimation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FadeEffect(ShapeAnimation animation, ShapeFrame frame, ushort index, ChainNode result, int start, int end, AnimationTimelineBuilder builder, bool isNew) : base(animation, frame, index, result, start, end, builder, isNew)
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
            int num = this.GetTimingFrames() - this.GetStartFrameIndex();
            // num counts from 0 at the start frame: with Duration 10 and num 4, 255·5/10 = 127.5
            // truncates to 127, and num 9 reaches 255.
            int color = (int)((float)(255 * (num + 1)) / (float)this.Duration);
            // As in the other effects, this check tests for the first frame, so an
            // enabled preview adds a start copy only once.
            if (num == 0 && this.GetIsEnabled() && this.GetIsPreview())
            {
                ShapeFrame startFrame = this.GetSlide().Clone() as ShapeFrame;
                startFrame.SetDepth(this.GetSlideIndex());
                this.GetTiming().GetChildren().Add(startFrame);
                node.GetPendingValues().Add((int)this.GetSlideIndex());
            }
            if (num == 0)
            {
                frame.SetIsFirst(true);
            }
            if (this.GetTimingFrames() == this.EndFrameIndex)
            {
                frame.ZrggHF33y(true);
            }
            frame.SetDepth(this.GetSlideIndex());
            if (this.GetIsEnabled())
            {
                // When enabled, the last component falls to 1 when num is Duration − 1; otherwise
                // it rises to 255.
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, 256 - color));
            }
            else
            {
                frame.eggrNKdSAx(new ArgbColor(256, 256, 256, color));
            }
            node.GetChildren().Add(frame);
        }
    }
}
