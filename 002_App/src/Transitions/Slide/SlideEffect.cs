/*
 * Moves a clone of the current slide along one axis, one timing step per call, and pairs it with a
 * mask frame that carries a clip over the slide's bounds. ApplyTiming runs the base timing first
 * and then reads all its values from the base getters. It derives a translation matrix from how
 * far the step is through Duration and from the direction kind. The copy, the mask and the clip
 * are layered just below one another, by depth counted down from the slide index.
 */
using System.Drawing;
using Tree.Core;
using JSgOr1t5ergTLo1b61R;
using Zix6hlXqDPEU6kUkrKU;
using ZDlyGFHDLIyIC3Mnub4;
using LqnXFR2oGF9O3AiCosh;
using NikwX8UyHcmooiNTV0I;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
namespace Transitions.Slide
{
    internal sealed class SlideEffect : Presentation.Animation.Timeline.TimelineAnimation
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal SlideEffect(Presentation.Animation.ShapeAnimation animation, JSgOr1t5ergTLo1b61R.ShapeFrame frame,ushort depth,Tree.Core.ChainNode node,int startFrame,int endFrame,PowerPointAnimation.AnimationTimelineBuilder builder,bool enabled) : base(animation,frame,depth,node,startFrame,endFrame,builder,enabled)
        {
            // Kept so that ApplyTiming can read the target shape's width and height when it sizes
            // the offset.
            Animation = animation;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyTiming(Tree.Core.ChainNode node)
        {
            base.ApplyTiming(node);
            // The copy sits at the slide's own depth and is flagged as a copy; it is the frame
            // that receives the translation matrix.
            JSgOr1t5ergTLo1b61R.ShapeFrame frame=GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);
            // The mask is built on the easing timeline, one depth below the slide; the clip target
            // added to it sits at slide index minus 2.
            JSgOr1t5ergTLo1b61R.ShapeFrame maskFrame=new JSgOr1t5ergTLo1b61R.ShapeFrame(GetEasing().GetTimeline(),true);
            maskFrame.SetDepth((ushort)(GetSlideIndex()-1));
            maskFrame.AcYYTuLfT(GetSlideIndex());
            float[,] matrix;
            // The start index equals the current timing frame only on the opening step; for an
            // enabled preview that step also puts an unmoved clone into the timing's own children
            // and records the slide index as pending on node.
            if(GetStartFrameIndex()==GetTimingFrames()&&GetIsEnabled()&&GetIsPreview())
            {
                JSgOr1t5ergTLo1b61R.ShapeFrame startFrame=GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
                startFrame.SetDepth(GetSlideIndex());
                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(startFrame);
            }
            // The slide's rectangle is read once per coordinate and rebuilt, and the clip covers
            // exactly these bounds.
            int left=frame.pgCjlOVaU().MA5AoGJ5Q().Left;
            int top=frame.pgCjlOVaU().MA5AoGJ5Q().Top;
            int width=frame.pgCjlOVaU().MA5AoGJ5Q().Width;
            int height=frame.pgCjlOVaU().MA5AoGJ5Q().Height;
            Rectangle bounds=new Rectangle(left,top,width,height);
            ZDlyGFHDLIyIC3Mnub4.GeometryBuilder clip=new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(bounds);
            clip.TP2asknW9(bounds);
            // The clip geometry becomes a target owned by the timing's owner and is attached to
            // the mask through adh.
            Zix6hlXqDPEU6kUkrKU.AnimationTarget clipTarget=new AnimationTarget(GetTiming().GetOwner(),clip.IblHuUQNI(),true);
            clipTarget.SetDepth((ushort)(GetSlideIndex()-2));
            maskFrame.adh().Add(clipTarget);
            // Marks the copy as first on the opening step, whatever the enabled and preview flags
            // are.
            if(GetStartFrameIndex()==GetTimingFrames())
                frame.SetIsFirst(true);
            // Starts as the identity, so a direction kind outside the four cases leaves the copy
            // unmoved.
            matrix=new float[,]{{1,0,0},{0,1,0},{0,0,1}};
            // When enabled, the translation grows with progress (timing frames + 1 - start) /
            // Duration. With height 100, Duration 10 and the fifth step, it is 100*20*5/10 = 1000,
            // negated for up. When progress reaches 1 the shift is the full size times 20.
            if(GetIsEnabled())
            {
                switch(GetDirectionKind())
                {
                    case AnimationDirectionKind.up:
                        float offset = Animation.GetTargetShape().Height*20*((float)(GetTimingFrames()+1-GetStartFrameIndex())/(float)Duration);
                        matrix=new float[,]{{1,0,0},{0,1,0},{0,0,1}};
                        // Row 1, column 2 holds the vertical translation; the left and right cases
                        // write row 0, column 2 instead.
                        matrix[1, 2] = -offset;
                        break;
                    case AnimationDirectionKind.bottom:
                        offset = Animation.GetTargetShape().Height*20*((float)(GetTimingFrames()+1-GetStartFrameIndex())/(float)Duration);
                        matrix=new float[,]{{1,0,0},{0,1,0},{0,0,1}};
                        matrix[1, 2] = offset;
                        break;
                    case AnimationDirectionKind.left:
                        offset = Animation.GetTargetShape().Width*20*((float)(GetTimingFrames()+1-GetStartFrameIndex())/(float)Duration);
                        matrix=new float[,]{{1,0,0},{0,1,0},{0,0,1}};
                        matrix[0, 2] = -offset;
                        break;
                    case AnimationDirectionKind.right:
                        offset = Animation.GetTargetShape().Width*20*((float)(GetTimingFrames()+1-GetStartFrameIndex())/(float)Duration);
                        matrix=new float[,]{{1,0,0},{0,1,0},{0,0,1}};
                        matrix[0, 2] = offset;
                        break;
                }
            }
            else
            {
                // When not enabled, the copy starts shifted by the full size times 20 and moves
                // back toward rest. With height 100 and Duration 10, step 5 of up gives -2000 +
                // 1000 = -1000, and progress 1 gives 0.
                switch(GetDirectionKind())
                {
                    case AnimationDirectionKind.up:
                        float offset = Animation.GetTargetShape().Height * 20 * ((float)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (float)Duration);
                        matrix = new float[,] { { 1, 0, 0 }, 
                        { 0, 1, 0 }, { 0, 0, 1 } };
                        matrix[1, 2] = -Animation.GetTargetShape().Height * 20 + offset;
                        break;
                    case AnimationDirectionKind.bottom:
                        offset = Animation.GetTargetShape().Height * 20 * ((float)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (float)Duration);
                        matrix = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                        matrix[1, 2] = Animation.GetTargetShape().Height * 20 - offset;
                        break;
                    case AnimationDirectionKind.left:
                        offset = Animation.GetTargetShape().Width * 20 * ((float)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (float)Duration);
                        matrix = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                        matrix[0, 2] = -Animation.GetTargetShape().Width * 20 + offset;
                        break;
                    case AnimationDirectionKind.right:
                        offset = Animation.GetTargetShape().Width * 20 * ((float)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (float)Duration);
                        matrix = new float[,] { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
                        matrix[0, 2] = Animation.GetTargetShape().Width * 20 - offset;
                        break;
                }
            }
            // The matrix is handed to the copy through E5Kryth5gw, and the depth is then set again
            // to the slide index.
            frame.E5Kryth5gw(new TransformMatrix(matrix));
            frame.SetDepth(GetSlideIndex());
            // The copy goes into node's children ahead of the mask.
            node.GetChildren().Add(frame);
            node.GetChildren().Add(maskFrame);
            // On the step equal to EndFrameIndex, both the copy and the mask get ZrggHF33y(true).
            if(GetTimingFrames()==EndFrameIndex)
            {
                frame.ZrggHF33y(true);
                maskFrame.ZrggHF33y(true);
            }
        }
    }
}
