using JSgOr1t5ergTLo1b61R;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace HoldTransitions
{
    /// <summary>
    /// Hold effect: keeps a shape shown for part of the timeline.
    /// </summary>
    internal sealed class HoldEffect : TimelineAnimation
    {
        /// <summary>
        /// Initializes a new instance of the HoldEffect class.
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
        internal HoldEffect(ShapeAnimation animation, ShapeFrame symbol, ushort depth, ChainNode node, int frameIndex, int endFrameIndex, AnimationTimelineBuilder swfObj, bool isResizeSingleDirectionOnly)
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

            // Marked new one frame after the start; the first frame adds nothing to this node.
            if (GetStartFrameIndex() + 1 == GetTimingFrames())
            {
                temp.SetIsFirst(true);
            }

            if (GetIsEnabled())
            {
                ShapeFrame temp_switch = GetSlide().Clone() as ShapeFrame;
                // In preview, the first frame puts a clone on the timing node rather than on this
                // one.
                if (GetStartFrameIndex() == GetTimingFrames() && GetIsPreview())
                {
                    temp_switch.SetDepth(GetSlideIndex());
                    GetTiming().GetChildren().Add(temp_switch);
                }

                // For the first third of Duration after the start, only the depth is queued as
                // pending. Duration 9 covers frames start+1 to start+3. Integer division makes a
                // Duration below 3 skip this window.
                if (GetStartFrameIndex() < GetTimingFrames() && GetTimingFrames() <= GetStartFrameIndex() + Duration / 3)
                {
                    node.GetPendingValues().Add((int)GetSlideIndex());
                }

                // After that third, the shape is added each frame up to, but not on,
                // EndFrameIndex.
                if (GetTimingFrames() > GetStartFrameIndex() + Duration / 3 && GetTimingFrames() < EndFrameIndex)
                {
                    node.GetChildren().Add(temp);
                }
            }
            else if (GetTimingFrames() > GetStartFrameIndex() && GetTimingFrames() < EndFrameIndex)
            {
                node.GetChildren().Add(temp);
            }
        }
    }
}
