/*
 * Moves a slide copy along a spiral by giving it a scale-and-translate matrix per timeline step,
 * with no rotation. When enabled, the angle grows from 49.9° and the copy shrinks once it is far
 * to the right. Otherwise the angle falls from 500° and the copy grows from half size. On the last
 * step when not enabled, or once the angle is negative, the copy is attached and ZrggHF33y(true)
 * is called on it.
 */
using System;
using System.Runtime.CompilerServices;
using LqnXFR2oGF9O3AiCosh;
using JSgOr1t5ergTLo1b61R;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;
using PowerPointAnimation;

namespace SwingEffects;

internal sealed class SwingTransition : TimelineAnimation
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal SwingTransition(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode parent, int startFrame, int endFrame, AnimationTimelineBuilder builder, bool isEntry)
        : base(animation, frame, depth, parent, startFrame, endFrame, builder, isEntry)
    {
        Animation = animation;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ApplyTiming(ChainNode node)
    {
        base.ApplyTiming(node);
        ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
        frame.SetDepth(GetSlideIndex());
        frame.SetIsCopy(true);
        float[,] matrixValues;
        int step = GetTimingFrames() - GetStartFrameIndex();
        float angle = 0f;
        float scaleX = 0f;
        float scaleY = 0f;
        if (step == 0 && GetIsEnabled() && GetIsPreview())
        {
            ShapeFrame previewFrame = GetSlide().Clone() as ShapeFrame;
            previewFrame.SetDepth(GetSlideIndex());
            GetTiming().GetChildren().Add(previewFrame);
        }

        if (step < Duration - 1)
        {
            if (step == 1)
            {
                frame.SetIsFirst(true);
            }

            float startAngle;
            float offsetX;
            float offsetY;
            if (GetIsEnabled())
            {
                startAngle = 49.9f;
                angle = (float)((double)startAngle * Math.PI / 180.0);

                // The offsets scale with the angle squared, so the path spirals outward: step 0
                // gives an angle of about 0.871 rad, x ≈ 147 and y ≈ 58.
                angle += 0.4589f * (float)step;

                offsetX = angle * angle * (float)Math.Cos(angle) * 300f;

                offsetY = angle * angle * (float)Math.Sin(angle) * 100f;

                if (offsetX > 0f && offsetX > 1200f)
                {
                    // scaleY starts at 0, so this is 1 − 0.01·step (0.9 at step 10), and it
                    // applies only while x exceeds 1200.
                    scaleX = (scaleY = scaleY + (1f - 0.1f * (float)step / 10f));
                }
                else
                {
                    scaleX = (scaleY = 1f);
                }
            }
            else
            {
                startAngle = 500f;
                angle = (float)((double)startAngle * Math.PI / 180.0);

                // The angle turns negative from step 20 on (8.727 / 0.4589 ≈ 19.02), which
                // triggers the final branch below.
                angle -= 0.4589f * (float)step;
                offsetX = 2f * angle * angle * (float)Math.Cos(angle) * 8f * 10f;
                offsetY = (0f - (angle * angle * (float)Math.Sin(angle))) * 3f * 10f;
                // The scale grows linearly from 0.5 at step 0 to 1.0 at step 10.
                scaleX = (scaleY = scaleY + (0.5f + 0.05f * (float)step));
            }

            float[,] array = new float[3, 3];
            array[0, 0] = scaleX;
            array[0, 2] = offsetX;
            array[1, 1] = scaleY;
            array[1, 2] = offsetY;
            array[2, 2] = 1f;
            matrixValues = array;
            frame.E5Kryth5gw(new TransformMatrix(matrixValues));
            frame.SetDepth(GetSlideIndex());
            node.GetChildren().Add(frame);
        }

        // In enabled runs the angle is never negative, and the first test needs GetIsEnabled to be
        // false, so this branch runs only when not enabled.
        if ((step == Duration - 1 && !GetIsEnabled()) || angle < 0f)
        {
            frame.SetDepth(GetSlideIndex());
            node.GetChildren().Add(frame);
            frame.ZrggHF33y(true);
        }
    }
}
