/*
 * Builds one step of a mask-driven transition. Each ApplyTiming call clones the slide and counts
 * the frames elapsed since the start. It then adds up to six geometry pieces, formed around the
 * slide's centre, to a mask frame. Each piece's extent depends on elapsed relative to Duration:
 * the top pieces change from the first step, the side pieces from a quarter of the run and the
 * bottom pieces from three quarters. CreateMotionTarget turns each centre, start and end triple
 * into a target, and every later target sits one depth lower.
 */
using System.Drawing;
using Tree.Core;
using JSgOr1t5ergTLo1b61R;
using Zix6hlXqDPEU6kUkrKU;
using ZDlyGFHDLIyIC3Mnub4;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
namespace Transitions.Wipe
{
    internal sealed class WipeEffect : Presentation.Animation.Timeline.TimelineAnimation
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal WipeEffect(Presentation.Animation.ShapeAnimation animation, JSgOr1t5ergTLo1b61R.ShapeFrame frame, ushort depth, Tree.Core.ChainNode node, int startFrame, int endFrame, PowerPointAnimation.AnimationTimelineBuilder builder, bool enabled) : base(animation, frame, depth, node, startFrame, endFrame, builder, enabled)
        {
            Animation = animation;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyTiming(Tree.Core.ChainNode node)
        {
            base.ApplyTiming(node);
            JSgOr1t5ergTLo1b61R.ShapeFrame startFrame;
            // On the opening step of an enabled preview, an extra unmoved clone goes to the
            // timing's children and the slide index is marked pending on node. In that case the
            // first-frame flag below moves to elapsed 1.
            if(GetStartFrameIndex()==GetTimingFrames()&&GetIsEnabled()&&GetIsPreview())
            {
                startFrame=GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
                if(startFrame!=null)
                    startFrame.SetDepth(GetSlideIndex());
                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(startFrame);
            }
            // Frames since the start step, so 0 on the opening step.
            int elapsed=GetTimingFrames()-GetStartFrameIndex();
            // The copy sits at the slide's depth and is flagged as a copy.
            JSgOr1t5ergTLo1b61R.ShapeFrame frame=GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
            if(frame!=null)
            {
                frame.SetDepth(GetSlideIndex());
                frame.SetIsCopy(true);
            }
            // Mask frame one depth below the slide; it collects every geometry piece built below.
            JSgOr1t5ergTLo1b61R.ShapeFrame maskFrame=new JSgOr1t5ergTLo1b61R.ShapeFrame(GetEasing().GetTimeline(),true);
            maskFrame.SetDepth((ushort)(GetSlideIndex()-1));
            maskFrame.AcYYTuLfT(GetSlideIndex());
            // Elapsed 0 already implies that start equals timing, so the second clause means the
            // opening step when not both enabled and preview. An enabled preview flags the second
            // step instead.
            if((elapsed==1&&GetIsEnabled()&&GetIsPreview())
                ||(elapsed==0&&(GetStartFrameIndex()!=GetTimingFrames()||!GetIsEnabled()||!GetIsPreview())))
            {
                if(frame!=null)
                    frame.SetIsFirst(true);
            }
            // Each side starts at a different point. With Duration 21, integer division gives
            // (Duration-1)/4 = 5 and (Duration-1)*3/4 = 15, so at elapsed 10 verticalStep is 5 and
            // bottomStep is -5.
            int horizontalStep=elapsed;
            int verticalStep=elapsed-(Duration-1)/4;
            int bottomStep=elapsed-(Duration-1)*3/4;
            Rectangle bounds=frame.pgCjlOVaU().MA5AoGJ5Q();
            Point center=new Point(bounds.Left+bounds.Width/2,bounds.Top+bounds.Height/2);
            // Each extent is spread*step*half side/(Duration-1). A step of (Duration-1)/4
            // therefore already gives 4.4/4 = 1.1 half widths, so horizontal ends pass the corners
            // shortly before a quarter of the run.
            float spread=4.4f;
            // Each target's depth is slide index minus this counter: slide index 10 gives 2810 for
            // the first, 2809 for the next, and so on as the counter increments.
            int depthOffset=-2800;
            Point start;
            Point end;
            // When not enabled, start stays at a fixed edge point and end moves outward, so each
            // piece widens as elapsed grows. Side pieces are added only once elapsed passes a
            // quarter of the run, and bottom pieces after three quarters.
            if(!GetIsEnabled())
            {
                start=new Point(bounds.Left+bounds.Width/2,bounds.Top);
                end=new Point((int)(bounds.Left+bounds.Width/2+spread*horizontalStep*bounds.Width/2f/(Duration-1)),bounds.Top);
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                start=new Point(bounds.Left+bounds.Width/2,bounds.Top);
                end=new Point((int)(bounds.Left+bounds.Width/2-spread*horizontalStep*bounds.Width/2f/(Duration-1)),bounds.Top);
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                if(elapsed>(Duration-1)/4)
                {
                    start=new Point(bounds.Left+bounds.Width+2,bounds.Top);
                    end=new Point(bounds.Left+bounds.Width+2,(int)(bounds.Top+spread*verticalStep*bounds.Height/2f/(Duration-1)));
                    maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                    start=new Point(bounds.Left-5,bounds.Top);
                    end=new Point(bounds.Left,(int)(bounds.Top+spread*verticalStep*bounds.Height/2f/(Duration-1)));
                    maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                }
                if(elapsed>(Duration-1)*3/4)
                {
                    start=new Point(bounds.Left+bounds.Width,bounds.Top+bounds.Height+2);
                    end=new Point((int)(bounds.Left+bounds.Width-spread*bottomStep*bounds.Width/2f/(Duration-1)),bounds.Top+bounds.Height+2);
                    // Bottom ends are held back so they never cross the vertical centre line.
                    if(end.X<bounds.Left+bounds.Width/2)
                        end.X=bounds.Left+bounds.Width/2;
                    maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                    start=new Point(bounds.Left,bounds.Top+bounds.Height+2);
                    end=new Point((int)(bounds.Left+spread*bottomStep*bounds.Width/2f/(Duration-1)),bounds.Top+bounds.Height+2);
                    if(end.X>bounds.Left+bounds.Width/2)
                        end.X=bounds.Left+bounds.Width/2;
                    maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                }
            }
            else
            {
                // When enabled, all six pieces are added on every step. Start is pinned at a
                // corner or edge midpoint, and end travels from the middle toward it, clamped at
                // that limit, so the span between them narrows as elapsed grows.
                start=new Point(bounds.Left+bounds.Width,bounds.Top);
                end=new Point((int)(bounds.Left+bounds.Width/2+spread*horizontalStep*bounds.Width/2f/(Duration-1)),bounds.Top);
                if(end.X>bounds.Left+bounds.Width)
                    end.X=bounds.Left+bounds.Width;
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                start=new Point(bounds.Left,bounds.Top);
                end=new Point((int)(bounds.Left+bounds.Width/2-spread*horizontalStep*bounds.Width/2f/(Duration-1)),bounds.Top);
                if(end.X<bounds.Left)
                    end.X=bounds.Left;
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                start=new Point(bounds.Left+bounds.Width+2,bounds.Top+bounds.Height);
                // Before a quarter of the run verticalStep is negative, which puts end above
                // bounds.Top; only the lower limit is clamped.
                end=new Point(bounds.Left+bounds.Width+2,(int)(bounds.Top+spread*verticalStep*bounds.Height/2f/(Duration-1)));
                if(end.Y>bounds.Top+bounds.Height)
                    end.Y=bounds.Top+bounds.Height;
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                start=new Point(bounds.Left,bounds.Top+bounds.Height);
                end=new Point(bounds.Left,(int)(bounds.Top+spread*verticalStep*bounds.Height/2f/(Duration-1)));
                if(end.Y>bounds.Top+bounds.Height)
                    end.Y=bounds.Top+bounds.Height;
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                start=new Point(bounds.Left+bounds.Width/2,bounds.Top+bounds.Height+2);
                // A negative bottomStep pushes end past the right edge here; only the centre-line
                // limit is enforced.
                end=new Point((int)(bounds.Left+bounds.Width-spread*bottomStep*bounds.Width/2f/(Duration-1)),bounds.Top+bounds.Height+2);
                if(end.X<bounds.Left+bounds.Width/2)
                    end.X=bounds.Left+bounds.Width/2;
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
                start=new Point(bounds.Left+bounds.Width/2,bounds.Top+bounds.Height+2);
                end=new Point((int)(bounds.Left+spread*bottomStep*bounds.Width/2f/(Duration-1)),bounds.Top+bounds.Height+2);
                if(end.X>bounds.Left+bounds.Width/2)
                    end.X=bounds.Left+bounds.Width/2;
                maskFrame.adh().Add(CreateMotionTarget(frame,center,start,end,depthOffset++));
            }
            // On the final step the copy gets ZrggHF33y(true) before the code decides whether to
            // add it.
            if(GetTimingFrames()==EndFrameIndex&&frame!=null)
                frame.ZrggHF33y(true);
            // The mask is added on every step. The copy is added on each step before
            // EndFrameIndex, and on that step only when not enabled, so an enabled run ends with
            // the mask alone.
            node.GetChildren().Add(maskFrame);
            if(GetTimingFrames()<EndFrameIndex)
                node.GetChildren().Add(frame);
            else
            {
                if (GetTimingFrames() == EndFrameIndex && !GetIsEnabled())
                    node.GetChildren().Add(frame);
            }
        }
        /// <summary>
        /// Builds one mask piece: a geometry over the copy's bounds, shaped by LWh9TpY5C from
        /// center, start and end, wrapped in a target owned by the timing's owner. Its depth is
        /// slide index minus depthOffset, so index 5 with offset -2799 gives 2804.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private Zix6hlXqDPEU6kUkrKU.AnimationTarget CreateMotionTarget(JSgOr1t5ergTLo1b61R.ShapeFrame frame,Point center,Point start,Point end,int depthOffset)
        {
            Rectangle bounds=frame.pgCjlOVaU().MA5AoGJ5Q();
            ZDlyGFHDLIyIC3Mnub4.GeometryBuilder builder=new GeometryBuilder(new Rectangle(bounds.Left,bounds.Top,bounds.Width,bounds.Height));
            builder.LWh9TpY5C(center,start,end);
            Zix6hlXqDPEU6kUkrKU.AnimationTarget target=new AnimationTarget(GetTiming().GetOwner(),builder.IblHuUQNI(),true);
            target.SetDepth((ushort)(GetSlideIndex()-depthOffset));
            return target;
        }
    }
}
