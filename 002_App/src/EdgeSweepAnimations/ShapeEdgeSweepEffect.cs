/*
 * Produces one frame of a shape animation that masks a shape with a rectangular band anchored to
 * one edge. Each call adds a copy of the slide and a mask frame holding the rectangle. The band
 * shrinks frame by frame when IsEnabled is set and grows otherwise, and IsEnabled also swaps which
 * edge each direction anchors to. On the first timing frame in preview mode, an unmasked clone
 * goes to the timing node and its depth goes into the pending values. On the end frame, both added
 * frames get ZrggHF33y(true).
 */
using System;
using System.Drawing;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using Tree.Core;
using JSgOr1t5ergTLo1b61R;
using NikwX8UyHcmooiNTV0I;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace EdgeSweepAnimations
{
     sealed class ShapeEdgeSweepEffect : TimelineAnimation
     {
         internal ShapeEdgeSweepEffect(ShapeAnimation e, ShapeFrame slide, ushort depth, ChainNode timing, int beginFrame, int frameCount, AnimationTimelineBuilder builder, bool useBitmap)
                    : base(e, slide, depth, timing, beginFrame, frameCount, builder, useBitmap)
                {
                    Animation = e;
                }

         public override void ApplyTiming(ChainNode currentTag)
                {
                    base.ApplyTiming(currentTag);

                    ShapeFrame slide = GetSlide().Clone() as ShapeFrame;
                    slide.SetDepth(GetSlideIndex());
                    slide.SetIsCopy(true);

                    ShapeFrame firstframeslide;
                    // The extra clone goes to the timing node's children, not to currentTag. It is
                    // added only in preview mode, on the first timing frame, and when IsEnabled is
                    // set.
                    if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
                    {
                        firstframeslide = GetSlide().Clone() as ShapeFrame;
                        firstframeslide.SetDepth(GetSlideIndex());
                        currentTag.GetPendingValues().Add((int)GetSlideIndex());
                        GetTiming().GetChildren().Add(firstframeslide);
                    }

                    // Depth layering: the slide copy sits at the slide index, the mask frame one
                    // below it, and the rectangle inside the mask two below.
                    ShapeFrame maskFrame = new ShapeFrame(GetEasing().GetTimeline(), true);
                    maskFrame.SetDepth((ushort)(GetSlideIndex() - 1));
                    maskFrame.AcYYTuLfT(GetSlideIndex());
                    if (GetStartFrameIndex() == GetTimingFrames())
                    {
                        slide.SetIsFirst(true);
                    }

                    //判断编辑区域大小
            int leftOffset = (int)Animation.GetTargetShape().Left;
            int topOffset = (int)Animation.GetTargetShape().Top;
            int width = (int)Animation.GetTargetShape().Width;
            int height = (int)Animation.GetTargetShape().Height;
            int yHeight = 1;
            int xWidth = 1;

            int currFrame = GetTimingFrames() - GetStartFrameIndex();
            if (GetIsEnabled())
            {
                // Band size per frame, with H the shape height and currFrame counted from the
                // start frame. For H = 100 and Duration = 11, the first frame gives 90 when
                // enabled and 10 otherwise. currFrame 9 gives 0 (clamped to 1 below) or 100.
                yHeight = (int)(Animation.GetTargetShape().Height - Animation.GetTargetShape().Height / (Duration - 1) * (currFrame + 1));
                xWidth = (int)(Animation.GetTargetShape().Width - Animation.GetTargetShape().Width / (Duration - 1) * (currFrame + 1));
            }
            else
            {
                yHeight = (int)(Animation.GetTargetShape().Height / (Duration - 1) * (currFrame + 1));
                xWidth = (int)(Animation.GetTargetShape().Width / (Duration - 1) * (currFrame + 1));
            }

            // Each of the four blocks below anchors the band to one edge and clamps width and
            // height to at least 1. If no block matches, the rectangle keeps the shape's own
            // bounds set above. This block anchors at the bottom edge, moved 3 down and 3 left,
            // and widened by 3 so its right side stays at the shape's right side.
            if (!GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromBottom || GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromTop)
            {
                leftOffset = (int)Math.Round((double)Animation.GetTargetShape().Left) - 3;
                topOffset = (int)Animation.GetTargetShape().Top + (int)Animation.GetTargetShape().Height - yHeight + 3;
                width = (int)Animation.GetTargetShape().Width + 3;
                height = yHeight;

                if (width <= 1) width = 1;
                if (height <= 1) height = 1;
            }
            // Anchored at the top edge, starting one unit above it, with the shape's full width.
            if (!GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromTop || GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromBottom)
            {
                leftOffset = (int)Animation.GetTargetShape().Left;
                topOffset = (int)Animation.GetTargetShape().Top - 1;
                width = (int)Animation.GetTargetShape().Width;
                height = yHeight;

                if (width <= 1) width = 1;
                if (height <= 1) height = 1;
            }
            // Column anchored at the left edge, starting one unit left of it, so its last
            // one-unit column leaves nothing of the shape.
            if (!GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromLeft || GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromRight)
            {
                leftOffset = (int)Animation.GetTargetShape().Left - 1;
                // The vertical position comes from the slide copy's bounds rather than from the
                // shape's Top.
                topOffset = slide.pgCjlOVaU().MA5AoGJ5Q().Top;
                width = xWidth;
                height = (int)Animation.GetTargetShape().Height;

                if (width <= 1) width = 1;
                if (height <= 1) height = 1;
            }
            // Anchored at the right edge, with the band's left side placed xWidth in from the
            // shape's right side.
            if (!GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromRight || GetIsEnabled() && GetDirectionKind() == AnimationDirectionKind.FromLeft)
            {
                leftOffset = (int)Animation.GetTargetShape().Left + (int)Animation.GetTargetShape().Width - xWidth;
                topOffset = slide.pgCjlOVaU().MA5AoGJ5Q().Top;
                width = xWidth;
                height = (int)Animation.GetTargetShape().Height;

                if (width <= 1) width = 1;
                if (height <= 1) height = 1;
            }

            Rectangle rect = new Rectangle(leftOffset, topOffset, width, height);

            //建立并设置一个矩形对象。
            GeometryBuilder rectangle = new GeometryBuilder(rect);
            rectangle.TP2asknW9(rect);

            AnimationTarget rectSlide = new AnimationTarget(GetTiming().GetOwner(), rectangle.IblHuUQNI(), true);
                    rectSlide.SetDepth((ushort)(GetSlideIndex() - 2));
                    // The rectangle goes into the mask frame's own list. Only the slide copy and
                    // the mask frame are added to currentTag, in that order.
                    maskFrame.adh().Add(rectSlide);

                    currentTag.GetChildren().Add(slide);
                    currentTag.GetChildren().Add(maskFrame);

                    //如果到了最后一帧的处理，强行设置值
                    if (GetTimingFrames() == EndFrameIndex){
                        slide.ZrggHF33y(true);
                        maskFrame.ZrggHF33y(true);
                    }
                }
    }
}
