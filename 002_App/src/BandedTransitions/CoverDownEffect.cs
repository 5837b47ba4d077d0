/*
 * Builds each frame of a slide transition in which a clone of the front frame moves vertically
 * from one stage height away to its resting place. On the first slide, a frame carries only the
 * pending shape, which is replaced from frame 1 on by a fresh clone of the current item. On other
 * slides it first adds marked copies of the non-SlideObject children of two owner-side elements,
 * and of each timeline entry for the previous slide number. It then adds the front frame clone,
 * shifted by a per-frame offset. Clones are flagged as copies, and IsFirst marks frame 0.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions2;
using SlideTransitions3;
using Tree.Core;
using SlideAnimation;
using Zix6hlXqDPEU6kUkrKU;
using nJ5Gr8rZLJ3FosRtCxR;
using fX0CKfjVMRgjBndboAB;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;

namespace BandedTransitions
{
    sealed class CoverDownEffect : TransitionBase
    {
                public CoverDownEffect(SlideShowTransition effectInfo, TransitionBuilder builder, int frameCount):base(effectInfo, builder, frameCount)
                {
                }
        override public void Animate(ChainNode currentTag, int frameIndex, ChainNode prevFrameTag)
        {
        if (GetContext().GetConversion().IsFirstSlide())
            {
                if (frameIndex == 0)
                {
                    currentTag.GetChildren().Add(GetPendingShape());
                }
                else
                {
                    // From frame 1 on, the pending shape is replaced by a clone. The as-cast
                    // yields null if the clone is not an AnimationTarget, and in that case nothing
                    // is added.
                    SetPendingShape(GetCurrentItem().Clone() as AnimationTarget);
                    if (GetPendingShape() != null)
                    {
                        GetPendingShape().SetIsFirst(false);
                        currentTag.GetChildren().Add(GetPendingShape());
                    }
                }
            }
            else
            {
                ConvertedElement slide1;
                foreach (ConvertedElement aSlide in prevFrameTag.GetOwner().pYXb10A1g().BP0vSFIlD(prevFrameTag.GetOwner().akdXwOcOY()).GetChildren())
                {
                    if (!(aSlide is SlideObject))
                    {
                        slide1 = aSlide.Clone();
                        slide1.SetIsCopy(true);
                        slide1.SetIsFirst(frameIndex == 0);
                        currentTag.GetChildren().Add(slide1);
                    }
                }
                ConvertedElement slide2;
                foreach (ConvertedElement aSlide in prevFrameTag.GetOwner().pYXb10A1g().BP0vSFIlD(prevFrameTag.GetOwner().EeDFCj61k()).GetChildren())
                {
                    if (!(aSlide is SlideObject))
                    {
                        slide2 = aSlide.Clone();
                        slide2.SetIsCopy(true);
                        slide2.SetIsFirst(frameIndex == 0);
                        currentTag.GetChildren().Add(slide2);
                    }
                }

                ConvertedElement lastNextSlide ;
                foreach (SlideEntry anEntry in GetContext().GetTimeline().oQjjLYZDj())
                {
                    // Only entries whose yb() equals the current slide number minus one
                    // contribute, and their copies are never marked as first, unlike the copies
                    // from the two loops above.
                    if (anEntry.yb() == GetContext().GetConversion().GetSlideNumber() - 1)
                    {
                        foreach (ConvertedElement aSlide in prevFrameTag.GetOwner().pYXb10A1g().BP0vSFIlD(anEntry.qbPrl7uof()).GetChildren())
                        {
                            if (!(aSlide is SlideObject))
                            {
                                lastNextSlide = aSlide.Clone();
                                lastNextSlide.SetIsCopy(true);
                                lastNextSlide.SetIsFirst(false);
                                currentTag.GetChildren().Add(lastNextSlide);
                            }
                        }
                    }

                }
            }

                System.Drawing.Rectangle r = GetContext().GetConversion().GetStageBounds();
                // The integer division happens before the scale by 20. With a height of 540 and 10
                // steps, distance is 54 * 20 = 1080, so frame 0 sits at -10800 + 1080 = -9720 and
                // frame 9 at 0. For a height of 545 the last frame ends at -100, and a step count
                // of zero throws.
                int distance = r.Height / GetStepDuration() * 20;
                Single[,] dc = { { 1, 0, 0 }, {0, 1, 0 },{0, 0, 1 }};
                dc[1, 2] = -GetContext().GetConversion().GetStageBounds().Height * 20 + (distance * (frameIndex + 1));
                ShapeFrame disLastNextSlide = GetFrontFrame().Clone() as ShapeFrame;
                // Returning here skips only the moving frame; the copies added above stay in
                // currentTag.
                if (disLastNextSlide == null) return;
                if (frameIndex == 0) disLastNextSlide.SetIsFirst(true);

                disLastNextSlide.SetIsCopy(true);

                disLastNextSlide.E5Kryth5gw(new TransformMatrix(dc));
                currentTag.GetChildren().Add(disLastNextSlide);
        }
    }
}
