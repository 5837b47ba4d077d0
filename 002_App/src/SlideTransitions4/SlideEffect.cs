/*
 * Produces one frame of a slide motion for a shape. Each call to ApplyTiming clones the shape
 * frame and derives a progress value from the current timing frame, the start frame and Duration.
 * It turns that value into an x/y translation matrix chosen by GetDirectionKind and adds the moved
 * clone to the given node's children. When GetIsEnabled is true the offset grows from a small step
 * to a full edge distance, so the shape travels away from its own bounds. When it is false the
 * offset starts near that distance and shrinks to zero, so the shape ends on its bounds.
 * GetTimingFrames is compared with the start and end indexes to mark the first and last frames.
 */
using System.Drawing;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using NikwX8UyHcmooiNTV0I;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace SlideTransitions4
{
    /// <summary>
    /// Slide effect: moves a shape across the stage from or towards an edge or a corner.
    /// </summary>
    internal sealed class SlideEffect : TimelineAnimation
    {
        /// <summary>
        /// Initializes a new instance of the SlideEffect class.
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
        internal SlideEffect(ShapeAnimation animation, ShapeFrame symbol, ushort depth, ChainNode node, int frameIndex, int endFrameIndex, AnimationTimelineBuilder swfObj, bool isResizeSingleDirectionOnly)
            : base(animation, symbol, depth, node, frameIndex, endFrameIndex, swfObj, isResizeSingleDirectionOnly)
        {
            // Stores the shape animation on this instance as well as handing it to the base
            // constructor.
            Animation = animation;
        }
        /// <summary>
        /// Applies the effect for the current frame.
        /// </summary>
        /// <param name="node">The node that receives the frame.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyTiming(ChainNode node)
        {
            // The base class handles the frame first; the rest of the method only adds a
            // translated copy of the shape frame.
            base.ApplyTiming(node);
            // The as cast gives null if Clone returns anything but a ShapeFrame, and SetDepth then
            // throws; SetIsCopy tags the clone apart from the frame GetSlide returns.
            ShapeFrame temp = GetSlide().Clone() as ShapeFrame;
            temp.SetDepth(GetSlideIndex());
            temp.SetIsCopy(true);

            // Every switch arm, default included, assigns this array, so it is always set by the
            // time TransformMatrix is built.
            float[,] matrixArray;

            // Only on the first frame of an enabled effect in preview: an unmoved clone goes under
            // GetTiming's children and the slide index is queued in this node's pending values,
            // alongside the moving copy added at the end.
            if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
            {
                ShapeFrame temp_switch = GetSlide().Clone() as ShapeFrame;
                temp_switch.SetDepth(GetSlideIndex());
                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(temp_switch);
            }

            // Marks only the clone made on the start frame as the first one.
            if (GetStartFrameIndex() == GetTimingFrames())
            {
                temp.SetIsFirst(true);
            }

            // Shape bounds of the clone; every edge distance below is taken from them and
            // multiplied by 20 before it becomes a translation.
            Rectangle bounds = temp.pgCjlOVaU().MA5AoGJ5Q();
            // The +1 makes the start frame already one step in, and the frame at start + Duration
            // - 1 gives exactly 1.0. Example: start 100, Duration 10, timing 104 gives 5 / 10 =
            // 0.5. Later frames give values above 1, and a Duration of 0 gives infinity or NaN
            // from float division rather than an exception.
            float progress = (float)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (float)Duration;

            // Enabled branch: each offset is the full edge distance × progress, so it starts at
            // one step and reaches the whole distance at progress 1.
            if (GetIsEnabled())
            {
                switch (GetDirectionKind())
                {
                    // bounds.Bottom is how far the shape must rise for its bottom edge to reach y
                    // = 0, applied as a negative y offset. Example: Bottom 50 at progress 0.5
                    // gives 50 × 20 × 0.5 = 500, stored as -500.
                    case AnimationDirectionKind.moveFromTop:
                        {
                            float distance = bounds.Bottom * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[1, 2] = -distance;
                            break;
                        }
                    // Stage height minus the top edge is how far the shape's top must move to
                    // reach the stage's bottom line; it is applied as a positive y offset.
                    case AnimationDirectionKind.moveFromBottom:
                        {
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance = (ppt_height - bounds.Top) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[1, 2] = distance;
                            break;
                        }
                    // Same arithmetic as moveFromTop on the x axis: Right carries the right edge
                    // to x = 0 as a negative x offset.
                    case AnimationDirectionKind.moveFromLeft:
                        {
                            float distance = bounds.Right * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = -distance;
                            break;
                        }
                    // Stage width minus the left edge carries the left edge to the stage's right
                    // line as a positive x offset.
                    case AnimationDirectionKind.moveFromRight:
                        {
                            int ppt_width = GetEasing().GetPlaybackOptions().GetStageBounds().Width;
                            float distance = (ppt_width - bounds.Left) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = distance;
                            break;
                        }
                    // Negative x from Right and negative y from Bottom, both scaled by the same
                    // progress so the two axes stay in step.
                    case AnimationDirectionKind.moveFromTopRight:
                        {
                            float distance_Y = bounds.Bottom * 20 * progress;
                            float distance_X = bounds.Right * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = -distance_X;
                            matrixArray[1, 2] = -distance_Y;
                            break;
                        }
                    // Positive x from the stage width with negative y from Bottom.
                    case AnimationDirectionKind.moveFromTopLeft:
                        {
                            float distance_Y = bounds.Bottom * 20 * progress;
                            int ppt_width = GetEasing().GetPlaybackOptions().GetStageBounds().Width;
                            float distance_X = (ppt_width - bounds.Left) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = distance_X;
                            matrixArray[1, 2] = -distance_Y;
                            break;
                        }
                    // Negative x from Right with positive y from the stage height.
                    case AnimationDirectionKind.moveFromBottomLeft:
                        {
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance_Y = (ppt_height - bounds.Top) * 20 * progress;
                            float distance_X = bounds.Right * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = -distance_X;
                            matrixArray[1, 2] = distance_Y;
                            break;
                        }
                    // Positive offsets on both axes, taken from the stage width and stage height.
                    case AnimationDirectionKind.moveFromBottomRight:
                        {
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance_Y = (ppt_height - bounds.Top) * 20 * progress;
                            int ppt_width = GetEasing().GetPlaybackOptions().GetStageBounds().Width;
                            float distance_X = (ppt_width - bounds.Left) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = distance_X;
                            matrixArray[1, 2] = distance_Y;
                            break;
                        }
                    // Any other direction kind uses the same arithmetic as moveFromBottom.
                    default:
                        {
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance = (ppt_height - bounds.Top) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[1, 2] = distance;
                            break;
                        }
                }
            }
            else
            {
                // Disabled branch mirrors the one above but runs backwards: full distance minus
                // distance × progress, so the offset is one step short of the full distance on the
                // start frame and zero at progress 1.
                switch (GetDirectionKind())
                {
                    case AnimationDirectionKind.moveFromTop:
                        {
                            float distance = bounds.Bottom * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            // Example: Bottom 50 at progress 0.1 gives -1000 + 100 = -900; at
                            // progress 1 it gives -1000 + 1000 = 0.
                            matrixArray[1, 2] = -bounds.Bottom * 20 + distance;
                            break;
                        }
                    case AnimationDirectionKind.moveFromBottom:
                        {
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance = (ppt_height - bounds.Top) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            // (height - Top) × 20 - distance shrinks from just under the full
                            // downward offset to 0.
                            matrixArray[1, 2] = (ppt_height - bounds.Top) * 20 - distance;
                            break;
                        }
                    case AnimationDirectionKind.moveFromLeft:
                        {
                            float distance = bounds.Right * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            // Starts left of the resting place and closes to x offset 0 as
                            // progress nears 1.
                            matrixArray[0, 2] = -bounds.Right * 20 + distance;
                            break;
                        }
                    case AnimationDirectionKind.moveFromRight:
                        {
                            int ppt_width = GetEasing().GetPlaybackOptions().GetStageBounds().Width;
                            float distance = (ppt_width - bounds.Left) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            // Starts right of the resting place by up to the stage width minus
                            // Left, scaled by 20.
                            matrixArray[0, 2] = (ppt_width - bounds.Left) * 20 - distance;
                            break;
                        }
                    case AnimationDirectionKind.moveFromTopRight:
                        {
                            float distance_Y = bounds.Bottom * 20 * progress;
                            float distance_X = bounds.Right * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            // Each axis closes on its own distance but with the same progress, so
                            // both reach zero on the same frame.
                            matrixArray[0, 2] = -bounds.Right * 20 + distance_X;
                            matrixArray[1, 2] = -bounds.Bottom * 20 + distance_Y;
                            break;
                        }
                    case AnimationDirectionKind.moveFromTopLeft:
                        {
                            float distance_Y = bounds.Bottom * 20 * progress;
                            int ppt_width = GetEasing().GetPlaybackOptions().GetStageBounds().Width;
                            float distance_X = (ppt_width - bounds.Left) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = (ppt_width - bounds.Left) * 20 - distance_X;
                            matrixArray[1, 2] = -bounds.Bottom * 20 + distance_Y;
                            break;
                        }
                    case AnimationDirectionKind.moveFromBottomLeft:
                        {
                            float distance_X = bounds.Right * 20 * progress;
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance_Y = (ppt_height - bounds.Top) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = -bounds.Right * 20 + distance_X;
                            matrixArray[1, 2] = (ppt_height - bounds.Top) * 20 - distance_Y;
                            break;
                        }
                    case AnimationDirectionKind.moveFromBottomRight:
                        {
                            int ppt_width = GetEasing().GetPlaybackOptions().GetStageBounds().Width;
                            float distance_X = (ppt_width - bounds.Left) * 20 * progress;
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance_Y = (ppt_height - bounds.Top) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[0, 2] = (ppt_width - bounds.Left) * 20 - distance_X;
                            matrixArray[1, 2] = (ppt_height - bounds.Top) * 20 - distance_Y;
                            break;
                        }
                    // Fallback matches the moveFromBottom arm of this branch.
                    default:
                        {
                            int ppt_height = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                            float distance = (ppt_height - bounds.Top) * 20 * progress;
                            matrixArray = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                            matrixArray[1, 2] = (ppt_height - bounds.Top) * 20 - distance;
                            break;
                        }
                }
            }

            // The 3x3 array is wrapped in a TransformMatrix; only entries [0,2] and [1,2] differ
            // from identity, holding the x and y offsets.
            temp.E5Kryth5gw(new TransformMatrix(matrixArray));
            // Depth is set again after the transform, to the same slide index as before.
            temp.SetDepth(GetSlideIndex());
            // Adds the moved clone on every frame, whether or not the preview clone was also added
            // above.
            node.GetChildren().Add(temp);

            // Only on the frame equal to EndFrameIndex is true also passed through ZrggHF33y; the
            // clone is already in the children list at that point.
            if (GetTimingFrames() == EndFrameIndex)
            {
                temp.ZrggHF33y(true);
            }
        }
    }
}
