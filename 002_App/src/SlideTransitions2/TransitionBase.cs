/*
 * Shared state and helpers for slide transitions. The constructor reads click advance, speed and
 * stage size from the PowerPoint transition and the builder, and subclasses get one Animate call
 * per step that appends frames to an output node. The front and back frames, pending shape,
 * current item and z-order are filled only through the setters, so they must be set before Animate
 * or BuildStepFrames read them. BuildStepFrames supplies the background shapes for a step, and the
 * copy helpers move elements between frames and nodes.
 */
using Microsoft.Office.Interop.PowerPoint;
using System;
using System.Drawing;
namespace SlideTransitions2
{
    internal abstract class TransitionBase
    {
        private readonly Size slideSize;
        private readonly Point slideCenter;
        private readonly SlideTransitions3.TransitionBuilder context;
        private readonly bool advanceOnClick;
        private readonly bool isAlternate;
        /// <summary>
        /// Number of steps a transition spans, derived in the constructor from frameCount and the
        /// transition speed.
        /// </summary>
        private readonly int stepDuration;
        private readonly int slideCount;
        /// <summary>
        /// Stays 0 until SetZOrder is called; FadeTransition places the back frame one level below
        /// this value.
        /// </summary>
        private ushort zOrder;
        /// <summary>
        /// Emitted as-is at step 0 of a first-slide transition and replaced on later steps by a
        /// clone of currentItem.
        /// </summary>
        private Zix6hlXqDPEU6kUkrKU.AnimationTarget pendingShape;
        private nJ5Gr8rZLJ3FosRtCxR.ConvertedElement currentItem;
        private JSgOr1t5ergTLo1b61R.ShapeFrame frontFrame;
        private JSgOr1t5ergTLo1b61R.ShapeFrame backFrame;
        protected const ushort BaseStepCount = 10;
        /// <summary>
        /// TransformTransitionBase puts its fade overlay at 9999, one above this value.
        /// </summary>
        protected const ushort TopmostZOrder = 9998;

        protected Size GetSlideSize() { return slideSize; }
        protected Point GetSlideCenter() { return slideCenter; }
        public abstract void Animate(Tree.Core.ChainNode output, Int32 step, Tree.Core.ChainNode source);

        
        /// <summary>
        /// Marks the first step with SetIsFirst and the last with ZrggHF33y. With count 1, both
        /// flags are set on the same frame.
        /// </summary>
        protected void ApplyEdgeFlags(JSgOr1t5ergTLo1b61R.ShapeFrame frame, Int32 step, Int32 count)
        {
            if (step == 0)
            {
                frame.SetIsFirst(true);
            }
            if (step == count - 1)
            {
                frame.ZrggHF33y(true);
            }
        }

        /// <summary>
        /// Adds the source node's children themselves, not clones, so target and source share the
        /// same element objects. The foreach casts each child to ConvertedElement, so every child
        /// must be one.
        /// </summary>
        protected static void CopySlideItemsTo(JSgOr1t5ergTLo1b61R.ShapeFrame target, Tree.Core.ChainNode source)
        {
            foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement element in source.GetChildren())
            {
                target.adh().Add(element);
            }
        }
        
        /// <summary>
        /// Works like CopySlideItemsTo but reads from another frame's adh() list; the elements are
        /// shared, not cloned.
        /// </summary>
        protected void CopyFrameItems(JSgOr1t5ergTLo1b61R.ShapeFrame target, JSgOr1t5ergTLo1b61R.ShapeFrame source)
        {
            foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement element in source.adh())
            {
                target.adh().Add(element);
            }
        }

        /// <summary>
        /// Writes the shapes that belong under the animated slides for this step. When
        /// GetConversion().IsFirstSlide() is true, only the pending shape or a clone of the current item is
        /// emitted; otherwise background elements are copied from the owner.
        /// </summary>
        protected void BuildStepFrames(ref Int32 step, Tree.Core.ChainNode output, Tree.Core.ChainNode source)
        {
            if (GetContext().GetConversion().IsFirstSlide())
            {
                // The pending shape set by the caller is added unchanged and keeps whatever first
                // flag it already has.
                if (step == 0)
                {
                    output.GetChildren().Add(GetPendingShape());
                    return;
                }
                // On later steps the pending shape is replaced by a clone of the current item with
                // the first flag cleared. If that clone is not an AnimationTarget, the pending
                // shape becomes null and nothing is added for the step.
                SetPendingShape(GetCurrentItem().Clone() as Zix6hlXqDPEU6kUkrKU.AnimationTarget);
                if (GetPendingShape() != null)
                {
                    GetPendingShape().SetIsFirst(false);
                    output.GetChildren().Add(GetPendingShape());
                    return;
                }
                return;
            }
            else
            {
                // The owner's two element groups, looked up through akdXwOcOY() and then
                // EeDFCj61k(), are copied in that order. SlideObject elements are skipped, and the
                // rest are cloned so the originals keep their own flags.
                foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement element in source.GetOwner().pYXb10A1g().BP0vSFIlD(source.GetOwner().akdXwOcOY()).GetChildren())
                {
                    if (!(element is SlideAnimation.SlideObject))
                    {
                        nJ5Gr8rZLJ3FosRtCxR.ConvertedElement copy = element.Clone();
                        copy.SetIsCopy(true);
                        // Only the step 0 copies get the SetIsFirst flag; later steps append the
                        // same elements without it.
                        copy.SetIsFirst(step == 0);
                        output.GetChildren().Add(copy);
                    }
                }
                foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement element in source.GetOwner().pYXb10A1g().BP0vSFIlD(source.GetOwner().EeDFCj61k()).GetChildren())
                {
                    if (!(element is SlideAnimation.SlideObject))
                    {
                        nJ5Gr8rZLJ3FosRtCxR.ConvertedElement copy = element.Clone();
                        copy.SetIsCopy(true);
                        copy.SetIsFirst(step == 0);
                        output.GetChildren().Add(copy);
                    }
                }
                foreach (fX0CKfjVMRgjBndboAB.SlideEntry entry in GetContext().GetTimeline().oQjjLYZDj())
                {
                    // Only timeline entries whose yb() equals GetSlideNumber() - 1 are copied, and their
                    // copies never get the step 0 flag.
                    if (entry.yb() == GetContext().GetConversion().GetSlideNumber() - 1)
                    {
                        foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement element in GetContext().GetTimeline().pYXb10A1g().BP0vSFIlD(entry.qbPrl7uof()).GetChildren())
                        {
                            if (!(element is SlideAnimation.SlideObject))
                            {
                                nJ5Gr8rZLJ3FosRtCxR.ConvertedElement copy = element.Clone();
                                copy.SetIsCopy(true);
                                copy.SetIsFirst(false);
                                output.GetChildren().Add(copy);
                            }
                        }
                    }
                }
                return;
            }
        }

        protected TransitionBase(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, Int32 frameCount)
        {
            // Only msoTrue counts as click advance; any other MsoTriState value gives false.
            advanceOnClick = transition.AdvanceOnClick == Microsoft.Office.Core.MsoTriState.msoTrue;
            isAlternate = builder.GetConversion().tr();
            slideCount = builder.GetConversion().P4sTAOA3x();
            context = builder;
            // The integer division by 5 happens first. With frameCount 30, fast gives 18, medium
            // 24, slow 30 and any other speed 12. With frameCount 12 the fifth is 2, so slow gives
            // 10. Any frameCount below 5 gives 0 for every speed.
            switch (transition.Speed)
            {
                case PpTransitionSpeed.ppTransitionSpeedFast:
                    stepDuration = frameCount / 5 * 3;
                    break;
                case PpTransitionSpeed.ppTransitionSpeedMedium:
                    stepDuration = frameCount / 5 * 4;
                    break;
                case PpTransitionSpeed.ppTransitionSpeedSlow:
                    stepDuration = frameCount / 5 * 5;
                    break;
                default:
                    stepDuration = frameCount / 5 * 2;
                    break;
            }
            // The center uses integer halves, so a 721 by 541 stage gives a center of (360, 270).
            slideSize = new Size(GetContext().GetConversion().GetStageBounds().Width, GetContext().GetConversion().GetStageBounds().Height);
            slideCenter = new Point(slideSize.Width / 2, slideSize.Height / 2);
        }
        
        internal SlideTransitions3.TransitionBuilder GetContext() { return context; }
        internal Boolean GetAdvanceOnClick() { return advanceOnClick; }
        internal Boolean GetIsAlternate() { return isAlternate; }
        internal Int32 GetStepDuration() { return stepDuration; }
        internal Int32 GetSlideCount() { return slideCount; }
        internal UInt16 GetZOrder() { return zOrder; }
        internal void SetZOrder(UInt16 value) { zOrder = value; }
        internal Zix6hlXqDPEU6kUkrKU.AnimationTarget GetPendingShape() { return pendingShape; }
        internal void SetPendingShape(Zix6hlXqDPEU6kUkrKU.AnimationTarget value) { pendingShape = value; }
        internal nJ5Gr8rZLJ3FosRtCxR.ConvertedElement GetCurrentItem() { return currentItem; }
        internal void SetCurrentItem(nJ5Gr8rZLJ3FosRtCxR.ConvertedElement value) { currentItem = value; }
        internal JSgOr1t5ergTLo1b61R.ShapeFrame GetFrontFrame() { return frontFrame; }
        internal void SetFrontFrame(JSgOr1t5ergTLo1b61R.ShapeFrame value) { frontFrame = value; }
        internal JSgOr1t5ergTLo1b61R.ShapeFrame GetBackFrame() { return backFrame; }
        internal void SetBackFrame(JSgOr1t5ergTLo1b61R.ShapeFrame value) { backFrame = value; }
    }
}
