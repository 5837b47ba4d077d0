/*
 * Produces one frame of a shape animation that rocks the shape about its center. Each call clones
 * the slide and rotates every frame except the last, using a counter that cycles through a fixed
 * angle pattern. It then shifts the copy so the center stays in place, and adds it to currentTag.
 */
using System;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using Tree.Core;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
namespace RotationAnimations
{
    sealed class OscillatingRotateEffect : TimelineAnimation
        {
           /// <summary>
           /// Counter for the angle cycle, copied from the constructor's ref argument. Later
           /// changes stay in this field and do not reach the caller's variable.
           /// </summary>
           int rotetions;
            internal OscillatingRotateEffect(ShapeAnimation e, ShapeFrame slide, ushort depth, ChainNode timing, int beginFrame, int frameCount, AnimationTimelineBuilder builder, bool useBitmap, ref int setsider)
                    : base(e, slide, depth, timing, beginFrame, frameCount, builder, useBitmap)
                {
                    Animation = e;
                    rotetions = setsider;
                }
          override public void ApplyTiming(ChainNode currentTag)
                {
                    base.ApplyTiming(currentTag);

                    ShapeFrame slide = GetSlide().Clone() as ShapeFrame;
                    slide.SetDepth(GetSlideIndex());
                    slide.SetIsCopy(true);

                    int currFrame = GetTimingFrames() - GetStartFrameIndex();
                    if (currFrame == 0 && GetIsPreview())
                    {
                        ShapeFrame firstFrmSlide = GetSlide().Clone() as ShapeFrame;
                        firstFrmSlide.SetDepth(GetSlideIndex());
                        GetTiming().GetChildren().Add(firstFrmSlide);
                        currentTag.GetPendingValues().Add((int)GetSlideIndex());
                    }
                    if (currFrame == 1)
                    {
                        slide.SetIsFirst(true);
                    }

                    if (currFrame < Duration - 1)
                    {
                        Single angle;
                        // Starting from 0, the counter runs 0, 1, 2, 3, 0, giving angles +5, +5,
                        // -5, -5 and then repeating. A start below 0 yields +5 until the counter
                        // reaches 2.
                        if (rotetions <= 1)
                        {
                            rotetions++;
                            angle = 5f;
                        }
                        else
                        {
                            if (rotetions == 2)
                            {
                                rotetions++;
                            }
                            else
                            {
                                rotetions = 0;
                            }
                            angle = -5f;
                        }

                        TransformMatrix matrix = new TransformMatrix();
                        matrix.Rotate(angle);
                        int[] center = new int[2];
                        // The center is taken from the slide bounds and scaled by 20. Rotating
                        // moves it to rotated, and translating by the difference brings it back,
                        // so the rotation acts about the center. For Left 100 and Width 200, the x
                        // center is 200 * 20 = 4000.
                        center[0] = (slide.pgCjlOVaU().MA5AoGJ5Q().Left + slide.pgCjlOVaU().MA5AoGJ5Q().Width / 2) * 20;
                        center[1] = (slide.pgCjlOVaU().MA5AoGJ5Q().Top + slide.pgCjlOVaU().MA5AoGJ5Q().Height / 2) * 20;
                        int[] rotated = matrix.TransformPoint(center[0], center[1]);
                        slide.E5Kryth5gw(matrix);
                        slide.RRAznZ0eK().Translate(center[0] - rotated[0], center[1] - rotated[1]);
                    }

                    slide.SetDepth(GetSlideIndex());
                    currentTag.GetChildren().Add(slide);

                    if (GetTimingFrames() == EndFrameIndex)
                    {
                        slide.ZrggHF33y(true);
                    }
         }
        }
}
