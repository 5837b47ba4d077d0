/*
 * Builds each frame of a cover-up transition. Background elements are copied into the frame first,
 * then a clone of the front frame is added, offset vertically by an amount that shrinks by one
 * step height per step. On the first slide the background is a single pending shape held between
 * calls. Otherwise the background is copied from element sets reached through the source's owner
 * and the timeline.
 */
namespace App.Slides.Transitions
{
    using fX0CKfjVMRgjBndboAB;
    using JSgOr1t5ergTLo1b61R;
    using LqnXFR2oGF9O3AiCosh;
    using Microsoft.Office.Interop.PowerPoint;
    using nJ5Gr8rZLJ3FosRtCxR;
    using SlideAnimation;
    using SlideTransitions2;
    using SlideTransitions3;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using Tree.Core;
    using Zix6hlXqDPEU6kUkrKU;

    internal sealed class CoverUpEffect : TransitionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CoverUpEffect(SlideShowTransition transition, TransitionBuilder builder, int index) : base(transition, builder, index)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Animate(ChainNode frame, int step, ChainNode source)
        {
            if (this.GetContext().GetConversion().IsFirstSlide())
            {
                if (step == 0)
                {
                    // At step 0 the current pending shape is added without cloning.
                    frame.GetChildren().Add(this.GetPendingShape());
                }
                else
                {
                    // Later steps replace the pending shape with a fresh clone of the current
                    // item, so each frame gets its own copy with its first flag cleared.
                    this.SetPendingShape(this.GetCurrentItem().Clone() as AnimationTarget);
                    if (this.GetPendingShape() != null)
                    {
                        this.GetPendingShape().SetIsFirst(false);
                        frame.GetChildren().Add(this.GetPendingShape());
                    }
                }
            }
            else
            {
                // Children of two element sets found through the source's owner are copied,
                // skipping SlideObject instances; the copies carry the first flag only at step 0.
                foreach (ConvertedElement element in source.GetOwner().pYXb10A1g().BP0vSFIlD(source.GetOwner().EeDFCj61k()).GetChildren())
                {
                    if (!(element is SlideObject))
                    {
                        ConvertedElement elementCopy = element.Clone();
                        elementCopy.SetIsCopy(true);
                        elementCopy.SetIsFirst(step == 0);
                        frame.GetChildren().Add(elementCopy);
                    }
                }
                foreach (ConvertedElement part in source.GetOwner().pYXb10A1g().BP0vSFIlD(source.GetOwner().akdXwOcOY()).GetChildren())
                {
                    if (!(part is SlideObject))
                    {
                        ConvertedElement partCopy = part.Clone();
                        partCopy.SetIsCopy(true);
                        partCopy.SetIsFirst(step == 0);
                        frame.GetChildren().Add(partCopy);
                    }
                }
                foreach (SlideEntry entry in this.GetContext().GetTimeline().oQjjLYZDj())
                {
                    // Only timeline entries whose yb() equals the conversion's slide number minus
                    // one contribute, and their copies are never marked first.
                    if (entry.yb() == (this.GetContext().GetConversion().GetSlideNumber() - 1))
                    {
                        foreach (ConvertedElement entryElement in this.GetContext().GetTimeline().pYXb10A1g().BP0vSFIlD(entry.qbPrl7uof()).GetChildren())
                        {
                            if (!(entryElement is SlideObject))
                            {
                                ConvertedElement entryCopy = entryElement.Clone();
                                entryCopy.SetIsCopy(true);
                                entryCopy.SetIsFirst(false);
                                frame.GetChildren().Add(entryCopy);
                            }
                        }
                    }
                }
            }
            Rectangle rectangle = this.GetContext().GetConversion().GetStageBounds();
            // Integer division: a 540-high stage over 30 steps gives 18 per step, times 20 is 360.
            // A zero step duration throws DivideByZeroException.
            int stepHeight = (rectangle.Height / this.GetStepDuration()) * 20;
            float[,] offsetMatrix = new float[3, 3];
            offsetMatrix[0, 0] = 1f;
            offsetMatrix[1, 1] = 1f;
            // The offset is Height·20 − stepHeight·(step+1): in that example, 10800 − 360 = 10440
            // at step 0, falling to 0 at step 29.
            offsetMatrix[1, 2] = (this.GetContext().GetConversion().GetStageBounds().Height * 20) - (stepHeight * (step + 1));
            offsetMatrix[2, 2] = 1f;
            float[,] matrix = offsetMatrix;
            ShapeFrame clone = this.GetFrontFrame().Clone() as ShapeFrame;
            // If the clone is not a ShapeFrame, the cast gives null and no front frame is added.
            if ((step == 0) && (clone != null))
            {
                clone.SetIsFirst(true);
            }
            if (clone != null)
            {
                clone.SetIsCopy(true);
                clone.E5Kryth5gw(new TransformMatrix(matrix));
                // The front frame is added after all background copies, so it comes last among the
                // frame's children.
                frame.GetChildren().Add(clone);
            }
        }
    }
}
