using JSgOr1t5ergTLo1b61R;
using MtkQ65459tmeDsgyXGA;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace FadeTransitions
{
    /// <summary>
    /// Fade effect: darkens a shape over the duration of the effect.
    /// </summary>
    internal sealed class FadeEffect : TimelineAnimation
    {
        /// <summary>
        /// Initializes a new instance of the FadeEffect class.
        /// </summary>
        /// <param name="animation">The shape animation this effect belongs to.</param>
        /// <param name="symbol">A shape frame to be animated.</param>
        /// <param name="depth">A relative depth to be instructed.</param>
        /// <param name="node">The timeline node of this effect.</param>
        /// <param name="frameIndex">A frame index where this effect takes place.</param>
        /// <param name="endFrameIndex">An end frame index where this effect stops taking effect.</param>
        /// <param name="swfObj">The timeline builder this effect belongs to.</param>
        /// <param name="isResizeSingleDirectionOnly">Passed on to the base animation.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FadeEffect(ShapeAnimation animation, ShapeFrame symbol, ushort depth, ChainNode node, int frameIndex, int endFrameIndex, AnimationTimelineBuilder swfObj, bool isResizeSingleDirectionOnly)
           : base(animation, symbol, depth, node, frameIndex, endFrameIndex, swfObj, isResizeSingleDirectionOnly)
        {
            // Keeps the shape animation on this effect for the per-frame code.
            Animation = animation;
        }
        /// <summary>
        /// Applies the effect for the current frame.
        /// </summary>
        /// <param name="node">The node that receives the frame.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyTiming(ChainNode node)
        {
            base.ApplyTiming(node);

            ShapeFrame temp = GetSlide().Clone() as ShapeFrame;
            temp.SetDepth(GetSlideIndex());
            temp.SetIsCopy(true);

            // Zero on the start frame. Negative if called before the start, which would push alpha
            // below zero.
            int relativeIndex = GetTimingFrames() - GetStartFrameIndex();

            if (GetTimingFrames() == GetStartFrameIndex())
            {
                temp.SetIsFirst(true);
            }

            temp.SetDepth(GetSlideIndex());

            // Alpha grows in a straight line from 0 and is capped at 125. With Duration 10 it is
            // 15*i and hits the cap from i = 9. The last frame before the end resets it to 0.
            int alpha = 155 * relativeIndex / Duration;
            if (alpha > 125)
                alpha = 125;

            if (relativeIndex == Duration - 1)
                alpha = 0;

            // The colour channels go from 256 down to 131, so the shape darkens while its last
            // channel stays 255. Duration must not be zero, since that would throw in the integer
            // division above.
            temp.eggrNKdSAx(new ArgbColor(256 - alpha, 256 - alpha, 256 - alpha, 255));

            node.GetChildren().Add(temp);

            // The end frame still shows its tint, then the frame is flagged for removal.
            if (GetTimingFrames() == EndFrameIndex)
            {
                temp.ZrggHF33y(true);
            }
        }

    }
}
