/*
 * Renders one frame of a split slide transition. ApplyTiming clones the slide into animatedFrame
 * and builds a separate ShapeFrame, endImgSprite, one depth below the slide, which receives
 * rectangular mask targets sized by offsetX and offsetY. Those offsets move linearly with the
 * frames elapsed since GetStartFrameIndex(). Depending on the direction kind and GetIsEnabled(),
 * the code builds either one band centered on the slide or two bands at opposite edges, laid out
 * horizontally or vertically. endImgSprite is added to the render node on every call, while
 * animatedFrame is added only up to the end frame.
 */
using System.Drawing;
using JSgOr1t5ergTLo1b61R;
using NikwX8UyHcmooiNTV0I;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace Transitions2
{
    /// <summary>
    /// 描述： 此类的功能就是用来实现幻灯片转场特效的 劈裂 效果
    /// </summary>
    internal sealed class SlideTransition : Presentation.Animation.Timeline.TimelineAnimation
    {
        internal SlideTransition(Presentation.Animation.ShapeAnimation animation, ShapeFrame shapeFrame, ushort depth, Tree.Core.ChainNode chainNode, int itemIndex, int duration, PowerPointAnimation.AnimationTimelineBuilder timelineBuilder, bool isRunImmediate)
            : base(animation, shapeFrame, depth, chainNode, itemIndex, duration, timelineBuilder, isRunImmediate)
        {
            Animation = animation;
        }

        public override void ApplyTiming(Tree.Core.ChainNode renderData)
        {
            base.ApplyTiming(renderData);
            
            // On the start frame, when enabled and previewing, an unaltered copy of the slide goes
            // into GetTiming()'s children and its index into renderData's pending values; the
            // first-frame test below depends on this.
            if (GetTimingFrames() == GetStartFrameIndex() && GetIsEnabled() && GetIsPreview())
            {
                var staticFrame = (GetSlide().Clone() as ShapeFrame);
                staticFrame.SetDepth(GetSlideIndex()); //给每个对象分配深度
                renderData.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(staticFrame);
            }
            //当前执行到的帧索引 减去 当前实例动画开始时间
            int hookIndex = GetTimingFrames() - GetStartFrameIndex();

            var animatedFrame = (GetSlide().Clone() as ShapeFrame);
            animatedFrame.SetDepth(GetSlideIndex()); //给每个对象分配深度
            animatedFrame.SetIsCopy(true);
            // The masks are attached to this frame, not to animatedFrame. It sits at depth
            // GetSlideIndex() - 1 and its masks at - 2 and - 3; each of these ushort casts wraps
            // in an unchecked context when the slide index is smaller than the amount subtracted.
            var endImgSprite = new ShapeFrame(GetEasing().GetTimeline(), true);
            endImgSprite.SetDepth((ushort)(GetSlideIndex() - 1));
            endImgSprite.AcYYTuLfT(GetSlideIndex());

            // When the static copy was added above, masking begins one frame later (hookIndex 1);
            // otherwise it begins on hookIndex 0. The two conditions are exact complements of the
            // enabled and preview parts of the static-copy test.
            if ((hookIndex == 1 && (GetIsEnabled() && GetIsPreview())) ||
                (hookIndex == 0 && (GetStartFrameIndex() != GetTimingFrames() || !GetIsEnabled() || !GetIsPreview())))
            {
                animatedFrame.SetIsFirst(true);
            }

            // Each offset is half the bounding height or width, stepped by the truncated quotient
            // half/(Duration - 1). With Height 400 and Duration 11 the step is 20, so offsetY runs
            // from 180 at hookIndex 0 down to 0 at hookIndex 9 when enabled, and from 20 up to 200
            // when not. With Height 410 the step truncates 20.5 to 20, so the end value is 200,
            // not 205.
            int offsetX, offsetY;
            if (GetIsEnabled())
            {
                System.Drawing.Rectangle r1 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q();
                offsetY = (int) (r1.Height/2f) -
                             (int) (animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Height/2f/(Duration - 1))*(hookIndex + 1);
                System.Drawing.Rectangle r2 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q();
                offsetX= (int)(r2.Width / 2f) -
                             (int)(animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (Duration - 1)) * (hookIndex + 1);
            }
            else
            {
                System.Drawing.Rectangle r3 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q();
                offsetY = (int) (r3.Height/2f/(Duration - 1))*(hookIndex + 1);
                System.Drawing.Rectangle r4 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q();
                offsetX = (int)(r4.Width / 2f / (Duration - 1)) * (hookIndex + 1);
            }
          
            // The four cases are HorizontalOut or VerticalOut while not enabled, and HorizontalIn
            // or VerticalIn while enabled. Because && binds before ||, the nested parentheses
            // reduce to exactly these. They get a single centered mask; every other combination
            // falls to the edge-mask branch.
            if ((GetDirectionKind() == AnimationDirectionKind.HorizontalOut && GetIsEnabled() == false) ||
               (GetDirectionKind() == AnimationDirectionKind.HorizontalIn && (GetIsEnabled()) ||
               (GetDirectionKind() == AnimationDirectionKind.VerticalOut && (GetIsEnabled() == false) ||
               (GetDirectionKind() == AnimationDirectionKind.VerticalIn && GetIsEnabled()))))
            {
                int maskLeftX = 0;
                int maskLeftY = 0;
                int maskWidth = 0;
                int maskHeight = 0;

                if ((GetDirectionKind() == AnimationDirectionKind.HorizontalOut && GetIsEnabled() == false) ||
                    (GetDirectionKind() == AnimationDirectionKind.HorizontalIn && (GetIsEnabled())))
                {
                    // This is a full-width band centered vertically, 2*offsetY tall: Top 0, Height
                    // 400 and offsetY 180 give Y 20 and height 360, spanning 20 to 380.
                    maskLeftX = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Left;
                    maskLeftY = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Top + animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Height/2 - offsetY;
                    maskWidth = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Width;
                    maskHeight = 2*offsetY;
                    // Both sizes are clamped to at least 1 so the rectangle is never empty or
                    // negative, for example when offsetY reaches 0 on the last enabled frame.
                    if (maskWidth <= 1)
                    {
                        maskWidth = 1;
                    }
                    if (maskHeight <= 1)
                    {
                        maskHeight = 1;
                    }
                   
                }

                if ((GetDirectionKind() == AnimationDirectionKind.VerticalOut && (GetIsEnabled() == false) ||
                    (GetDirectionKind() == AnimationDirectionKind.VerticalIn && GetIsEnabled())))
                {
                    // The vertical counterpart is a full-height band centered horizontally,
                    // 2*offsetX wide, with the same minimum of 1.
                    maskLeftX = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Left + animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Width/2 - offsetX;
                    maskLeftY = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Top;
                    maskWidth = 2*offsetX;
                    maskHeight = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Height;
                    if (maskWidth <= 1)
                    {
                        maskWidth = 1;
                    }

                    if (maskHeight <= 1)
                    {
                        maskHeight = 1;
                    }
                }
                // The same rectangle goes to the GeometryBuilder constructor and to TP2asknW9. The
                // result of IblHuUQNI becomes the geometry of an AnimationTarget owned by
                // GetTiming().GetOwner(), and that target is added to endImgSprite.
                Rectangle r5 = new Rectangle(maskLeftX, maskLeftY, maskWidth, maskHeight);
                GeometryBuilder maskGeometry1 = new GeometryBuilder(r5);
                maskGeometry1.TP2asknW9(r5);
                AnimationTarget indBarMaskSprite = new AnimationTarget(
                    GetTiming().GetOwner(), maskGeometry1.IblHuUQNI(), true);
                indBarMaskSprite.SetDepth((ushort) (GetSlideIndex() - 2));

                endImgSprite.adh().Add(indBarMaskSprite);
            }
            else
            {
                // Two masks grow or shrink inward from opposite edges, each offsetY tall or
                // offsetX wide, so together they span 2*offset, the same total as the single
                // centered band.
                int maskLeftX1 = 0;
                int maskLeftY1 = 0;
                int maskWidth1 = 0;
                int maskHeight1 = 0;
                int maskLeftX2 = 0;
                int maskLeftY2 = 0;
                int maskWidth2 = 0;
                int maskHeight2 = 0;

                /* 对两个遮幅赋值,发起和终止端分别*/
                if ((GetDirectionKind() == AnimationDirectionKind.HorizontalIn && (GetIsEnabled() == false) ||
                    (GetDirectionKind() == AnimationDirectionKind.HorizontalOut && (GetIsEnabled()))))
                {
                    // The top band starts at the slide's top edge, is full width and offsetY tall,
                    // and is clamped to at least 1.
                    maskLeftX1 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Left;
                    maskLeftY1 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Top;
                    maskWidth1 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Width;
                    maskHeight1 = offsetY;
                    if (maskWidth1 < 1)
                    {
                        maskWidth1 = 1;
                    }
                    if (maskHeight1 < 1)
                    {
                        maskHeight1 = 1;
                    }

                    Rectangle r6 = new Rectangle(maskLeftX1, maskLeftY1, maskWidth1, maskHeight1);
                    GeometryBuilder maskGeometry2 = new GeometryBuilder(r6);
                    maskGeometry2.TP2asknW9(r6);
                    AnimationTarget indBarMaskSprite1 = new AnimationTarget(
                        GetTiming().GetOwner(), maskGeometry2.IblHuUQNI(), true);
                    indBarMaskSprite1.SetDepth((ushort)(GetSlideIndex() - 2));

                    // The bottom band ends at the slide's bottom edge, since its Y is Top + Height
                    // - offsetY, and it is placed one depth lower than the top band.
                    maskLeftX2 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Left;
                    maskLeftY2 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Top + animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Height - offsetY;
                    maskWidth2 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Width;
                    maskHeight2 = offsetY;
                    if (maskWidth2 < 1)
                    {
                        maskWidth2 = 1;
                    }
                    if (maskHeight2 < 1)
                    {
                        maskHeight2 = 1;
                    }

                    Rectangle r7 = new Rectangle(maskLeftX2, maskLeftY2, maskWidth2, maskHeight2);
                    GeometryBuilder maskGeometry3 = new GeometryBuilder(r7);
                    maskGeometry3.TP2asknW9(r7);
                    AnimationTarget indBarMaskSprite2 = new AnimationTarget(
                        GetTiming().GetOwner(), maskGeometry3.IblHuUQNI(), true);
                    indBarMaskSprite2.SetDepth((ushort)(GetSlideIndex() - 3));
                    endImgSprite.adh().Add(indBarMaskSprite1);
                    endImgSprite.adh().Add(indBarMaskSprite2);
                }

                if ((GetDirectionKind() == AnimationDirectionKind.VerticalIn && GetIsEnabled() == false) ||
                    (GetDirectionKind() == AnimationDirectionKind.VerticalOut && (GetIsEnabled())))
                {
                    // The left band starts 3 pixels left of the slide and is offsetX wide and full
                    // height; its height gets 2 extra pixels when the rectangle is built.
                    maskLeftX1 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Left - 3;
                    maskLeftY1 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Top;
                    maskWidth1 = offsetX;
                    maskHeight1 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Height;
                    if (maskWidth1 < 1)
                    {
                        maskWidth1 = 1;
                    }
                    if (maskHeight1 < 1)
                    {
                        maskHeight1 = 1;
                    }
                    Rectangle r8 = new Rectangle(maskLeftX1, maskLeftY1, maskWidth1, maskHeight1 + 2); //为了遮幅的完美性 四周扩展像素
                    GeometryBuilder maskGeometry4 = new GeometryBuilder(r8);
                    maskGeometry4.TP2asknW9(r8);
                    AnimationTarget indBarMaskSprite3 = new AnimationTarget(
                        GetTiming().GetOwner(), maskGeometry4.IblHuUQNI(), true);
                    indBarMaskSprite3.SetDepth((ushort)(GetSlideIndex() - 2));

                    // The right band ends at the slide's right edge, is offsetX wide, and sits one
                    // depth below the left band.
                    maskLeftX2 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Left + animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Width - offsetX;
                    maskLeftY2 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Top;
                    maskWidth2 = offsetX;
                    maskHeight2 = animatedFrame.pgCjlOVaU().MA5AoGJ5Q().Height;
                    if (maskWidth2 < 1)
                    {
                        maskWidth2 = 1;
                    }
                    if (maskHeight2 < 1)
                    {
                        maskHeight2 = 1;
                    }
                    Rectangle r9 = new Rectangle(maskLeftX2, maskLeftY2, maskWidth2, maskHeight2 + 2);  //为了遮幅的完美性 四周扩展像素
                    GeometryBuilder maskGeometry5 = new GeometryBuilder(r9);
                    maskGeometry5.TP2asknW9(r9);
                    AnimationTarget indBarMaskSprite4 = new AnimationTarget(
                        GetTiming().GetOwner(), maskGeometry5.IblHuUQNI(), true);
                    indBarMaskSprite4.SetDepth((ushort)(GetSlideIndex() - 3));
                    endImgSprite.adh().Add(indBarMaskSprite3);
                    endImgSprite.adh().Add(indBarMaskSprite4);
                }
            }

            // On the end frame, both frames get ZrggHF33y(true) before being added.
            if (GetTimingFrames() == EndFrameIndex)
            {
                animatedFrame.ZrggHF33y(true);
                endImgSprite.ZrggHF33y(true);
            }
            renderData.GetChildren().Add(endImgSprite);

            // animatedFrame is added on every frame before EndFrameIndex, on the end frame only
            // when not enabled, and never after it; endImgSprite above is added regardless.
            if (GetTimingFrames() < EndFrameIndex)
            {
                renderData.GetChildren().Add(animatedFrame);
            }else if (GetTimingFrames()==EndFrameIndex && !GetIsEnabled())
            {
                renderData.GetChildren().Add(animatedFrame);
            }
        }
    }
}
