/*
 * Wraps one ShapeAnimation in an abstract base that places it on a frame timeline for a slide. The
 * constructor fixes the frame span from the start frame, the animation's speed and the frame rate,
 * and it reads the virtual Duration while doing so, so a subclass override of Duration is used
 * even before that subclass's own constructor body has run. GetStartMode and GetDirectionKind
 * translate the interop trigger and direction enums into the program's own enums. ApplyTiming
 * replaces the active ChainNode, and GetTimingFrames reports that node's depth, or 0 before any
 * node has been applied.
 */
using System;
using Aoc4h3s5LlLqkcPyTm9;
using JSgOr1t5ergTLo1b61R;
using NikwX8UyHcmooiNTV0I;
using Presentation.Animation;
using Tree.Core;
using PowerPointAnimation;
using Microsoft.Office.Interop.PowerPoint;
using Zix6hlXqDPEU6kUkrKU;

namespace Presentation.Animation.Timeline
{
    /// <summary>
    /// Represent a PowerPoint animation.
    /// </summary>
    internal abstract class TimelineAnimation
    {
        /// <summary>
        /// Source of the effect, speed, trigger, direction and enabled flag that the methods below
        /// read each time they are called.
        /// </summary>
        private readonly ShapeAnimation shapeAnimation;
        internal ShapeAnimation Animation;
        private readonly ShapeFrame slide;
        private readonly ushort slideIndex;
        /// <summary>
        /// The node given at construction; it stays fixed, while activeTiming is replaced by each
        /// call to ApplyTiming.
        /// </summary>
        private readonly ChainNode timing;
        private readonly int frameRate;
        private readonly bool isPreview;
        private readonly AnimationTimelineBuilder easing;
        private readonly int startFrameIndex;
        private readonly int endFrameIndex;
        private int activeTimingDepth;
        private AnimationTarget target;
        private ushort startPosition;
        private ushort endPosition;
        private ChainNode activeTiming;

        internal TimelineAnimation(ShapeAnimation animation, ShapeFrame slide, ushort slideIndex, ChainNode timing, int startFrameIndex, int frameRate, AnimationTimelineBuilder easing, bool isPreview)
        {
            shapeAnimation = animation;
            this.slide = slide;
            this.slideIndex = slideIndex;
            this.timing = timing;
            this.startFrameIndex = startFrameIndex;
            this.frameRate = frameRate;
            // Custom effects and any effect whose enum name contains "Path" get half the frame
            // span. For example, with speed 0.5 and 30 fps, Duration is 15, so a path effect ends
            // at start + 15/2 - 1 = start + 6 because of integer division, and other effects end
            // at start + 14.
            if (animation.GetEffect() == MsoAnimEffect.msoAnimEffectCustom || animation.GetEffect().ToString().Contains("Path"))
            {
                endFrameIndex = startFrameIndex + Duration / 2 - 1;
            }
            else
            {
                // The minus one makes the end frame inclusive: start 10 with Duration 15 covers
                // frames 10 to 24.
                endFrameIndex = startFrameIndex + Duration - 1;
            }
            this.easing = easing;
            this.isPreview = isPreview;
        }

        internal ShapeFrame GetSlide()
        {
            return slide;
        }

        internal ushort GetSlideIndex()
        {
            return slideIndex;
        }

        internal AnimationTarget GetTarget()
        {
            return target;
        }

        internal void SetTarget(AnimationTarget e)
        {
            target = e;
        }

        internal ushort GetStartPosition()
        {
            return startPosition;
        }

        internal void SetStartPosition(ushort e)
        {
            startPosition = e;
        }

        internal ushort GetEndPosition()
        {
            return endPosition;
        }

        internal void SetEndPosition(ushort e)
        {
            endPosition = e;
        }

        internal ChainNode GetTiming()
        {
            return timing;
        }

        internal ChainNode GetActiveTiming()
        {
            return activeTiming;
        }

        private void SetActiveTiming(ChainNode e)
        {
            activeTiming = e;
        }

        internal virtual int Duration
        {
            get
            {
                // Appear ignores speed and always takes 2 frames, so its end frame is start + 1.
                if (shapeAnimation.GetEffect() == MsoAnimEffect.msoAnimEffectAppear)
                {
                    return 2;
                }
                // Convert.ToInt32 on a float rounds to the nearest integer with ties to even, so
                // speed 0.75 at 30 fps gives 22.5, which becomes 22. A product beyond the int
                // range throws OverflowException.
                return Convert.ToInt32(shapeAnimation.GetSpeed() * frameRate);
            }
        }

        internal bool GetIsPreview()
        {
            return isPreview;
        }

        internal AnimationTimelineBuilder GetEasing()
        {
            return easing;
        }

        internal int GetStartFrameIndex()
        {
            return startFrameIndex;
        }

        /// <summary>
        /// Returns the value fixed in the constructor, so changing speed later does not move the
        /// end frame unless a subclass overrides this property.
        /// </summary>
        internal virtual int EndFrameIndex
        {
            get
            {
                return endFrameIndex;
            }
        }

        internal int GetTimingFrames()
        {
            // No node has been applied yet, so the count is 0 instead of a null dereference.
            if (GetActiveTiming() == null)
            {
                return 0;
            }
            return GetActiveTiming().GetDepth();
        }

        internal bool GetIsEnabled()
        {
            return shapeAnimation.GetIsEnabled();
        }

        internal AnimationStartMode GetStartMode()
        {
            // Any trigger type other than the two "previous" kinds, including page click, is
            // treated as OnClick.
            switch (shapeAnimation.GetTriggerType())
            {
                case Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerAfterPrevious:
                    return AnimationStartMode.AfterPrevious;
                case Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerWithPrevious:
                    return AnimationStartMode.WithPrevious;
                case Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerOnPageClick:
                    return AnimationStartMode.OnClick;
                default:
                    return AnimationStartMode.OnClick;
            }
        }

        internal AnimationDirectionKind GetDirectionKind()
        {
            // Any exception while reading or mapping the direction yields None. Direction values
            // without a case here also return None.
            try
            {
                switch (shapeAnimation.GetDirection())
                {
                    case MsoAnimDirection.msoAnimDirectionBottom:
                        return AnimationDirectionKind.Bottom;
                    case MsoAnimDirection.msoAnimDirectionTop:
                        return AnimationDirectionKind.Top;
                    case MsoAnimDirection.msoAnimDirectionLeft:
                        return AnimationDirectionKind.Left;
                    case MsoAnimDirection.msoAnimDirectionRight:
                        return AnimationDirectionKind.Right;
                    case MsoAnimDirection.msoAnimDirectionUp:
                        return AnimationDirectionKind.Up;
                    case MsoAnimDirection.msoAnimDirectionDown:
                        return AnimationDirectionKind.Down;
                    case MsoAnimDirection.msoAnimDirectionHorizontal:
                        return AnimationDirectionKind.Horizontal;
                    case MsoAnimDirection.msoAnimDirectionVertical:
                        return AnimationDirectionKind.Vertical;
                    case MsoAnimDirection.msoAnimDirectionIn:
                        return AnimationDirectionKind.In;
                    case MsoAnimDirection.msoAnimDirectionOut:
                        return AnimationDirectionKind.Out;
                    case MsoAnimDirection.msoAnimDirectionDownLeft:
                        return AnimationDirectionKind.DownLeft;
                    case MsoAnimDirection.msoAnimDirectionDownRight:
                        return AnimationDirectionKind.DownRight;
                    case MsoAnimDirection.msoAnimDirectionUpLeft:
                        return AnimationDirectionKind.UpLeft;
                    case MsoAnimDirection.msoAnimDirectionUpRight:
                        return AnimationDirectionKind.UpRight;
                    case MsoAnimDirection.msoAnimDirectionVerticalIn:
                        return AnimationDirectionKind.VerticalIn;
                    case MsoAnimDirection.msoAnimDirectionVerticalOut:
                        return AnimationDirectionKind.VerticalOut;
                    case MsoAnimDirection.msoAnimDirectionHorizontalIn:
                        return AnimationDirectionKind.HorizontalIn;
                    case MsoAnimDirection.msoAnimDirectionHorizontalOut:
                        return AnimationDirectionKind.HorizontalOut;
                    case MsoAnimDirection.msoAnimDirectionInSlightly:
                        return AnimationDirectionKind.InSlightly;
                    case MsoAnimDirection.msoAnimDirectionOutSlightly:
                        return AnimationDirectionKind.OutSlightly;
                    case MsoAnimDirection.msoAnimDirectionInBottom:
                        return AnimationDirectionKind.InBottom;
                    case MsoAnimDirection.msoAnimDirectionOutBottom:
                        return AnimationDirectionKind.OutBottom;
                    case MsoAnimDirection.msoAnimDirectionInCenter:
                        return AnimationDirectionKind.InCenter;
                    case MsoAnimDirection.msoAnimDirectionOutCenter:
                        return AnimationDirectionKind.OutCenter;
                    default:
                        return AnimationDirectionKind.None;
                }
            }
            catch
            {
                return AnimationDirectionKind.None;
            }
        }

        /// <summary>
        /// e must not be null, because GetDepth is called on it before anything is stored. When
        /// that call throws, the active node and its recorded depth stay unchanged.
        /// </summary>
        public virtual void ApplyTiming(ChainNode e)
        {
            activeTimingDepth = e.GetDepth();
            SetActiveTiming(e);
        }
    }
}
