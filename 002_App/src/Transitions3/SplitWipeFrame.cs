/*
 * Builds, for one step of a timeline animation, the frames that the chain node passed to
 * ApplyTiming receives: a copy of the slide frame and a new ShapeFrame that holds rectangular
 * geometry targets. ApplyTiming runs the base timing first and then derives a step offset,
 * GetTimingFrames() minus GetStartFrameIndex(). Every rectangle size follows from that offset,
 * from Duration and from the copy's pgCjlOVaU().MA5AoGJ5Q() bounds. GetIsEnabled() and
 * GetDirectionKind() choose the shapes: either a mask plus four border bands around an inset
 * rectangle, or one inset rectangle alone. The constructor only forwards its arguments to
 * TimelineAnimation and stores the animation.
 */
using System.Drawing;
using Transitions3;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;
using JSgOr1t5ergTLo1b61R;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;
using PowerPointAnimation;
using NikwX8UyHcmooiNTV0I;
using xWWnIcXKqGM271hEwkL;

namespace Transitions3
{
    /// <summary>
    /// 时间轴蒙版动画
    /// </summary>
    internal sealed class SplitWipeFrame : TimelineAnimation
    {
        //
        // Constructors
        //
        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SplitWipeFrame(
            ShapeAnimation animation,		// 主函数中资源管理器
            ShapeFrame frame, 	// 需要操作的SWFTag对象
            ushort startFrame, // 开始生成动画的时间轴帧=开始时间轴帧
            ChainNode node, // 最初生成Frame的SWFFrame
            int x,	// 起始时间轴帧X
            int y,	// 起始时间轴帧Y
            AnimationTimelineBuilder builder, // 时间轴动画类型
            bool flag)	// 是否以最后一帧作为动画的终点，加快整个动画的速度
            : base(animation, frame, startFrame, node, x, y, builder, flag) { Animation = animation; }

        //
        // 方法
        //

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyTiming(ChainNode e)
        {
            // The base timing is applied before any frame is built, so all the getters below are
            // read only after that call.
            base.ApplyTiming(e);

            ShapeFrame firstFrame;

            // At the start index, with the animation both enabled and in preview, an extra slide
            // copy at GetSlideIndex() depth joins the timing's children, and the slide index is
            // queued on the node's pending values.
            if (GetStartFrameIndex() == GetTimingFrames()
                && GetIsEnabled()
                && GetIsPreview())
            {
                firstFrame = GetSlide().Clone() as ShapeFrame;
                if (firstFrame != null)
                {
                    firstFrame.SetDepth(GetSlideIndex());
                }
                e.GetPendingValues().Add(GetSlideIndex());
                GetTiming().GetChildren().Add(firstFrame);
            }

            // This step offset drives every size below; for example, a start index of 4 and
            // GetTimingFrames() of 7 give tempCount 3.
            int tempCount = GetTimingFrames() - GetStartFrameIndex();

            // Old Frame，把以前Frame标签复制到当前frame
            ShapeFrame stopTag = GetSlide().Clone() as ShapeFrame;
            // The slide copy becomes this step's frame for the node. It takes the slide's own
            // depth and is flagged as a copy, and every later bounds read goes through it.
            if (stopTag != null)
            {
                if (!this.GetIsEnabled()
                    && GetDirectionKind() == AnimationDirectionKind.PlayBack)
                {
                    stopTag.SetDepth(this.GetSlideIndex());
                }
                stopTag.SetDepth(this.GetSlideIndex());
                stopTag.SetIsCopy(true);
            }

            // setBackgroundColor 不管怎么设置背景颜色，先把背景颜色设置为白色
            ShapeFrame t2;
            // The shape frame is built on the easing's timeline and placed one depth below the
            // slide; every geometry target from either branch is added to its adh() list.
            t2 = new ShapeFrame(GetEasing().GetTimeline(), true);
            t2.SetDepth((ushort)(GetSlideIndex() - 1));
            t2.AcYYTuLfT(GetSlideIndex());

            // 第一个动画 或 最后一个动画，不隐藏上一个帧标签（Frame）
            if ((tempCount == 1
                 && GetStartFrameIndex() != GetTimingFrames()
                 && GetIsEnabled()
                 && GetIsPreview())
                || (tempCount == 0
                    && (GetStartFrameIndex() != GetTimingFrames()
                        || GetIsEnabled() == false
                        || GetIsPreview() == false)))
            {
                // Together with the block at the top, this flags the earliest real step. With
                // enabled preview, the start step already received a copy above, so tempCount 1
                // counts as first; otherwise tempCount 0 does.
                if (stopTag != null)
                {
                    stopTag.SetIsFirst(true);
                }
            }

            // 添加小方块出现动画特效，并移动到制定位置
            // AnimationDirectionKind 时间轴动画类型
            if ((GetIsEnabled() == true
                 && GetDirectionKind() == AnimationDirectionKind.ImageZoom)
                || (GetIsEnabled() == false
                    && GetDirectionKind() == AnimationDirectionKind.PlayBack))
            {
                // Only steps before Duration - 1 get shapes in this branch; later steps leave t2
                // with no geometry targets.
                if (tempCount < this.Duration - 1)
                {
                    int top;
                    int left;

                    // Step zero fixes both offsets at 1, whatever the direction.
                    switch (tempCount)
                    {
                    case 0:
                        top = 1;
                        left = 1;
                        break;

                    default:
                        // Enabled ImageZoom shrinks the offsets down from half the size. With
                        // Height 100 and Duration 11 the step is (int)(50/10) = 5, so tempCount 3
                        // gives top 50 - 5*4 = 30. The step is truncated before the multiply, so
                        // Height 99 gives a step of 4. Disabled PlayBack instead grows the offset:
                        // tempCount 3 gives 5*4 = 20.
                        if ((GetIsEnabled() == true
                             && GetDirectionKind() == AnimationDirectionKind.ImageZoom))
                        {
                            // 小方块向上移动
                            top = (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Height / 2f)
                                  - (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q()
                                              .Height
                                          / 2f / (Duration - 1)) * (tempCount + 1);
                            // 小方块向左移动
                            left = (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Width / 2f)
                                   - (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q()
                                               .Width
                                           / 2f / (Duration - 1)) * (tempCount + 1);
                        } else
                        {
                            // 小方块向下移动
                            top = (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Height / 2f / (Duration - 1))
                                  * (tempCount + 1);
                            // 小方块向右移动
                            left = (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (Duration - 1))
                                   * (tempCount + 1);
                        }
                        break;
                    }


                    // 显示的动画区域 x-left,y-top,Width-width,Height-高度已缩小真实值
                    int x = (stopTag.pgCjlOVaU().MA5AoGJ5Q().Left);
                    int y = (stopTag.pgCjlOVaU().MA5AoGJ5Q().Top);
                    int width = stopTag.pgCjlOVaU().MA5AoGJ5Q().Width;
                    // The top band spans the full width and is as tall as top; a width or height
                    // below 1 is raised to 1.
                    int height = top;

                    if (width < 1)
                    {
                        width = 1;
                    }
                    if (height < 1)
                    {
                        height = 1;
                    }

                    // 蒙版隐藏区域 x,y,width,height 尺寸要小点，不然蒙版显示不均匀

                    int x2 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Left + left;
                    int y2 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Top + top;
                    // The inset shrinks by twice each offset. With Width 200, Height 100, left 60
                    // and top 30 it is 80 by 40 and starts 60 right of and 30 below the bounds'
                    // corner.
                    int width2 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Width - 2 * left;
                    int height2 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Height - 2 * top;

                    // 值修正 传入值不能小于1
                    Rectangle innerRectangle = new Rectangle(
                        NumericHelper.J5Nf4iR7q(x2),
                        NumericHelper.J5Nf4iR7q(y2),
                        NumericHelper.J5Nf4iR7q(width2),
                        NumericHelper.J5Nf4iR7q(height2)
                        );
                    // The mask is the inset extended 50 units further down, with each value passed
                    // through NumericHelper.J5Nf4iR7q.
                    Rectangle maskRectangle = new Rectangle(
                        NumericHelper.J5Nf4iR7q(x2),
                        NumericHelper.J5Nf4iR7q(y2),
                        NumericHelper.J5Nf4iR7q(width2),
                        NumericHelper.J5Nf4iR7q(height2 + 50)
                        );

                    // The mask uses ukevGOM28 and passes false to AnimationTarget, while the four
                    // bands use TP2asknW9 and pass true. Its depth is GetSlideIndex() - 1, the
                    // same as t2's.
                    GeometryBuilder fillBuilder = new GeometryBuilder(maskRectangle);
                    fillBuilder.ukevGOM28(maskRectangle);
                    AnimationTarget dd = new AnimationTarget(GetTiming().GetOwner(),
                                                             fillBuilder.IblHuUQNI(), false);
                    dd.SetDepth((ushort)(GetSlideIndex() - 1));
                    AnimationTarget fill11 = dd;

                    // 添加一个完整的区域
                    t2.adh().Add(fill11);

                    // Top band: starts at the bounds' top-left corner, two depths below the slide
                    // index.
                    Rectangle sss = new Rectangle(x, y, width, height);
                    GeometryBuilder backBuilder = new GeometryBuilder(sss);
                    backBuilder.TP2asknW9(sss);
                    AnimationTarget o = new AnimationTarget(GetTiming().GetOwner(),
                                                            backBuilder.IblHuUQNI(), true);
                    o.SetDepth((ushort)(GetSlideIndex() - 2));
                    AnimationTarget back11 = o;

                    // Bottom band: as tall as the top band, placed so its lower edge meets the
                    // bounds' bottom at Top + Height - top, one depth lower.
                    int x1 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Left;
                    int y1 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Top
                             + stopTag.pgCjlOVaU().MA5AoGJ5Q().Height - top;
                    int width1 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Width;
                    int height1 = top;

                    if (width1 < 1)
                    {
                        width1 = 1;
                    }
                    if (height1 < 1)
                    {
                        height1 = 1;
                    }

                    Rectangle rectangle1 = new Rectangle(x1, y1, width1, height1);
                    GeometryBuilder builder1 = new GeometryBuilder(rectangle1);
                    builder1.TP2asknW9(rectangle1);
                    AnimationTarget o1 = new AnimationTarget(GetTiming().GetOwner(),
                                                             builder1.IblHuUQNI(), true);
                    o1.SetDepth((ushort)(GetSlideIndex() - 3));
                    AnimationTarget back2 = o1;

                    // Left band: left units wide and as tall as the bounds, clamped to at least 1
                    // like the others.
                    int x3 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Left;
                    int y3 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Top;
                    int width3 = left;
                    int height3 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Height;

                    if (width3 < 1)
                    {
                        width3 = 1;
                    }
                    if (height3 < 1)
                    {
                        height3 = 1;
                    }

                    Rectangle rectangle2 = new Rectangle(x3, y3, width3, height3);
                    GeometryBuilder builder2 = new GeometryBuilder(rectangle2);
                    builder2.TP2asknW9(rectangle2);
                    AnimationTarget o2 = new AnimationTarget(GetTiming().GetOwner(),
                                                             builder2.IblHuUQNI(), true);
                    o2.SetDepth((ushort)(GetSlideIndex() - 4));
                    AnimationTarget back = o2;

                    // Right band: left units wide, with its right edge on the bounds' right edge,
                    // at depth GetSlideIndex() - 5. t2 therefore ends up with the mask first and
                    // then the top, bottom, left and right bands.
                    int x4 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Left + stopTag.pgCjlOVaU().MA5AoGJ5Q().Width - left;
                    int y4 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Top;
                    int width4 = left;
                    int height4 = stopTag.pgCjlOVaU().MA5AoGJ5Q().Height;

                    if (width4 < 1)
                    {
                        width4 = 1;
                    }
                    if (height4 < 1)
                    {
                        height4 = 1;
                    }

                    Rectangle rectangle3 = new Rectangle(x4, y4, width4, height4);
                    GeometryBuilder builder3 = new GeometryBuilder(rectangle3);
                    builder3.TP2asknW9(rectangle3);
                    AnimationTarget o3 = new AnimationTarget(GetTiming().GetOwner(),
                                                             builder3.IblHuUQNI(), true);
                    o3.SetDepth((ushort)(GetSlideIndex() - 5));
                    AnimationTarget back3 = o3;

                    // 添加小方块将来动画显示的范围
                    t2.adh().Add(back11);
                    t2.adh().Add(back2);
                    t2.adh().Add(back);
                    t2.adh().Add(back3);
                }
            } else
            {
                // 从下到上出现
                int top;
                int left;

                // Enabled PlayBack grows the offset by Height/2/(Duration-1) per step and
                // truncates only after the multiply. Step zero flips the sign, so with Height 100
                // and Duration 11, top is -5 and the rectangle starts above the bounds and is 10
                // taller; tempCount 3 gives top 20 and height 60.
                if ((GetIsEnabled() == true
                     && GetDirectionKind() == AnimationDirectionKind.PlayBack))
                {
                    int sign = 1;
                    if (tempCount == 0)
                    {
                        sign = -1;
                    }
                    top = (int)(sign * (stopTag.pgCjlOVaU().MA5AoGJ5Q().Height / 2f / (this.Duration - 1)) *
                                (tempCount + 1));
                    left = (int)(sign * (stopTag.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (this.Duration - 1)) *
                                 (tempCount + 1));
                } else
                {
                    //  如果 tempCount 是比较大的数值
                    // 那么动画增加的速度就会特别的快
                    // 特意处理一下。
                    float tss = (float)tempCount;
                    // The divisor rises by 0.1 per step. With Height 100 and Duration 11,
                    // tempCount 0 gives (int)(100/2.1) = 47 minus 5, so top is 42. tempCount 9
                    // gives 33 minus 50, so top is -17 and the rectangle reaches past the bounds.
                    float divisor = 2.1f + (tss / 10f);
                    // 比较流畅的速度
                    top = (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Height / divisor)
                          - (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Height
                                  / 2f / (Duration - 1) * (tempCount + 1));
                    left = (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Width / divisor)
                           - (int)(stopTag.pgCjlOVaU().MA5AoGJ5Q().Width
                                   / 2f / (Duration - 1) * (tempCount + 1));
                }

                // 显示新的小方块Frame
                int x = stopTag.pgCjlOVaU().MA5AoGJ5Q().Left + left;
                int y = stopTag.pgCjlOVaU().MA5AoGJ5Q().Top + top;
                int width = stopTag.pgCjlOVaU().MA5AoGJ5Q().Width - 2 * left;
                int height = stopTag.pgCjlOVaU().MA5AoGJ5Q().Height - 2 * top;
                // The rectangle is inset by left and top on each side, so negative offsets enlarge
                // it; a width or height at or below 1 becomes 1 before J5Nf4iR7q is applied.
                if (width <= 1)
                {
                    width = 1;
                }
                if (height <= 1)
                {
                    height = 1;
                }

                // 值修正 传入值不能小于1
                Rectangle rectangle = new Rectangle(
                    NumericHelper.J5Nf4iR7q(x),
                    NumericHelper.J5Nf4iR7q(y),
                    NumericHelper.J5Nf4iR7q(width),
                    NumericHelper.J5Nf4iR7q(height)
                    );

                // In this branch, one target built with ukevGOM28 at depth GetSlideIndex() - 1 is
                // the only shape t2 receives.
                GeometryBuilder squareBuilder = new GeometryBuilder(rectangle);
                squareBuilder.ukevGOM28(rectangle);
                AnimationTarget ss = new AnimationTarget(GetTiming().GetOwner(),
                                                         squareBuilder.IblHuUQNI(), true);
                ss.SetDepth((ushort)(GetSlideIndex() - 1));
                AnimationTarget ab = ss;
                // 放在t2中，解决方块不显示问题

                t2.adh().Add(ab);
            }

            // At the end frame the slide copy is flagged with ZrggHF33y(true), whether or not it
            // is added below.
            if (GetTimingFrames() == this.EndFrameIndex
                && stopTag != null)
            {
                stopTag.ZrggHF33y(true);
            }

            // The shape frame always joins the node's children, ahead of the slide copy.
            e.GetChildren().Add(t2);

            // Before the end frame the copy is always added. At the end frame it is added only
            // when the animation is disabled, so an enabled run's last step adds no copy; past the
            // end frame nothing is added.
            if (GetTimingFrames() < this.EndFrameIndex)
            {
                e.GetChildren().Add(stopTag);
            }
                // 最后一帧
            else if (GetTimingFrames() == this.EndFrameIndex && this.GetIsEnabled() == false)
            {
                e.GetChildren().Add(stopTag);
            }
        }
    }
}
