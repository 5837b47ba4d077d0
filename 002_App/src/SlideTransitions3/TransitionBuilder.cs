/*
 * Turns one PowerPoint slide transition into a run of animation nodes on a timeline. The
 * constructor stores the transition, timeline, conversion context and effect length, then runs
 * Build. Build maps the transition's EntryEffect to one effect object, or for ppEffectRandom picks
 * one from a fixed pool of 57 types. It gives that effect a new copy target, a z-order depth, a
 * front frame of the current slide's elements and a back frame of the previous slide's, then asks
 * it to animate one new node per step. The created nodes are read back through GetCreatedShapes,
 * while IsSupportedEffect and GetEffectDuration are static helpers that derive the effect length
 * from the transition speed.
 */
using System;
using System.Collections.Generic;

namespace SlideTransitions3
{
    /// <summary>
    /// Each instance is single-use: all work happens during construction, and the result is read
    /// back afterwards from GetCreatedShapes.
    /// </summary>
    internal sealed class TransitionBuilder
    {
        /// <summary>
        /// Pool used for ppEffectRandom, filled once by the static constructor and indexed by
        /// CreateRandomTransition, so every type here needs a public constructor matching the
        /// three- or four-argument form that CreateRandomTransition chooses for it.
        /// </summary>
        private static readonly List<Type> randomTransitionTypes;
        /// <summary>
        /// Node returned by the conversion context at construction time; its children become the
        /// front frame, and its owner supplies the new shape id, the depth id and the sibling
        /// index.
        /// </summary>
        private readonly Tree.Core.ChainNode currentNode;
        /// <summary>
        /// Timeline that the new step nodes are numbered against; its item count also fixes
        /// lastFrame in Build.
        /// </summary>
        private readonly j6ijDNjxnyarhpxCYDG.TransitionContext timeline;
        private readonly int duration;
        private readonly hVF43nNKKIEr4WYj7ur.ConversionContext conversion;
        private readonly Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition;
        /// <summary>
        /// Collects one node per animation step, and stays empty when Build returns early.
        /// </summary>
        private readonly List<Tree.Core.ChainNode> createdShapes;
        /// <summary>
        /// Stays null when the entry effect is ppEffectNone or has no branch in Build.
        /// </summary>
        private SlideTransitions2.TransitionBase effect;

        /// <summary>
        /// Entries appear in the same order every run, and CreateRandomTransition relies only on
        /// their count and position. Many of these types are also the targets of specific
        /// EntryEffect branches in Build, so a random pick yields one of those same effects.
        /// </summary>
        static TransitionBuilder()
        {
            List<Type> l = new List<Type>();
            l.Add(typeof(BlindsTransitions.BlindsTransition));
            l.Add(typeof(StripeWipeTransitions.StripeWipeTransition));
            l.Add(typeof(Transitions.Shrink.ShrinkWipe));
            l.Add(typeof(CenteredZoomTransitions.CenteredZoomTransition));
            l.Add(typeof(Transitions.Stripe.StripeWipe));
            l.Add(typeof(CheckerboardTransitions.CheckerboardTransition));
            l.Add(typeof(StripeEffects.CombHorizontalEffect));
            l.Add(typeof(StripeClipTransitions.StripeClipTransition));
            l.Add(typeof(BandedTransitions.CoverDownEffect));
            l.Add(typeof(SlideTransitions.ShapeCopyTransition));
            l.Add(typeof(bc.CoverRightEffect));
            l.Add(typeof(App.Slides.Transitions.CoverUpEffect));
            l.Add(typeof(ShiftTransitions.CoverLeftDownEffect));
            l.Add(typeof(Effects.Zoom.CoverLeftUpEffect));
            l.Add(typeof(ReverseShift.CoverRightDownEffect));
            l.Add(typeof(MirrorEffects.CoverRightUpEffect));
            l.Add(typeof(FadeTransitions3.PoolEffect));
            l.Add(typeof(jU2HqdjEWJUxpdGUsQC.CutThroughBlackEffect));
            l.Add(typeof(MosaicTransitions.MosaicTransition));
            l.Add(typeof(FadeEffects3.FadeTransition));
            l.Add(typeof(HalfFlip.FadeEffect));
            l.Add(typeof(App.Slides.Effects.NewsflashEffect));
            l.Add(typeof(SlideVerticalTransitions.SlideVerticalTransition));
            l.Add(typeof(App.Effects.Split.SplitSlideEffect));
            l.Add(typeof(PushTransitions.PushSlideTransition));
            l.Add(typeof(SplitTransitions.SplitTransition));
            l.Add(typeof(RowStrip.RandomBarsHorizontalEffect));
            l.Add(typeof(App.Effects.Blinds.BlindsTransition));
            l.Add(typeof(ScaledClipTransitions.ScaledClipTransition));
            l.Add(typeof(App.Effects.Shapes.BoxOutTransition));
            l.Add(typeof(Transitions.Quadrant.QuadrantWipe));
            l.Add(typeof(StripTransitions.StripTransition));
            l.Add(typeof(TwoSectorTransitions2.TwoSectorTransition));
            l.Add(typeof(Transitions.Wipes.StandardWipe));
            l.Add(typeof(yp8lXuj37RGeuskGcN8.SplitVerticalOutEffect));
            l.Add(typeof(ClipMaskTransitions.StrippingClipMaskTransition));
            l.Add(typeof(SquareMask.StripsLeftUpEffect));
            l.Add(typeof(StrippingTransitions.StrippingTransition));
            l.Add(typeof(chte01jB1uDqxsJOoLp.StripsRightUpEffect));
            l.Add(typeof(Effects.Scroll.UncoverDownEffect));
            l.Add(typeof(HorizontalShift.UncoverLeftEffect));
            l.Add(typeof(Transitions.SlideTransition));
            l.Add(typeof(MotionEffects.PushTransition));
            l.Add(typeof(DiagonalShift.UncoverRightDownEffect));
            l.Add(typeof(TranslateTransitions.TranslateSlideTransition));
            l.Add(typeof(OffsetTransitions.OffsetTransition));
            l.Add(typeof(SlideHorizontalTransitions.SlideHorizontalTransition));
            l.Add(typeof(RadialWipe.RadialWipeTransition));
            l.Add(typeof(OneSectorTransitions.OneSectorTransition));
            l.Add(typeof(TwoSectorTransitions.TwoSectorTransition));
            l.Add(typeof(ThreeSectorTransitions.ThreeSectorTransition));
            l.Add(typeof(SectorWipe.Wheel4SpokesEffect));
            l.Add(typeof(Transitions.Sectors.EightSectorWipe));
            l.Add(typeof(BottomClipTransitions.BottomClipTransition));
            l.Add(typeof(RightClipTransitions.RightClipTransition));
            l.Add(typeof(Transitions4.WipeTransition));
            l.Add(typeof(Effects.Wipe.WipeUpEffect));
            randomTransitionTypes = l;
        }

        /// <summary>
        /// Every field is assigned before Build runs because Build passes this builder to each
        /// effect constructor, and the effects can then reach the timeline, conversion context and
        /// created-shape list through the getters.
        /// </summary>
        internal TransitionBuilder(Microsoft.Office.Interop.PowerPoint.SlideShowTransition slideTransition, j6ijDNjxnyarhpxCYDG.TransitionContext context, hVF43nNKKIEr4WYj7ur.ConversionContext conversionContext, int effectDuration)
        {
            timeline = context;
            duration = effectDuration;
            createdShapes = new List<Tree.Core.ChainNode>();
            conversion = conversionContext;
            transition = slideTransition;
            // The node reference is captured once, so a later change of the context's current node
            // does not reach this builder.
            currentNode = conversionContext.GetCurrentNode();
            Build();
        }

        internal j6ijDNjxnyarhpxCYDG.TransitionContext GetTimeline() { return timeline; }

        internal hVF43nNKKIEr4WYj7ur.ConversionContext GetConversion() { return conversion; }

        /// <summary>
        /// Returns the live list rather than a copy, so callers see exactly the nodes Build
        /// appended.
        /// </summary>
        internal List<Tree.Core.ChainNode> GetCreatedShapes() { return createdShapes; }

        /// <summary>
        /// ppEffectCut is rejected even though it is a defined value, and any integer cast to
        /// PpEntryEffect that is not a named member also returns false.
        /// </summary>
        internal static bool IsSupportedEffect(Microsoft.Office.Interop.PowerPoint.PpEntryEffect entryEffect)
        {
            return entryEffect != Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCut && Enum.IsDefined(typeof(Microsoft.Office.Interop.PowerPoint.PpEntryEffect), entryEffect);
        }

        /// <summary>
        /// Integer division runs before the multiplication, so the result is rounded down to a
        /// multiple of totalDuration / 5: for totalDuration 12, fast gives 12 / 5 * 3 = 6, medium
        /// 8, slow 12, and any other speed or an unsupported effect gives 4.
        /// </summary>
        internal static int GetEffectDuration(Microsoft.Office.Interop.PowerPoint.SlideShowTransition slideTransition, int totalDuration)
        {
            if (IsSupportedEffect(slideTransition.EntryEffect))
            {
                if (slideTransition.Speed == Microsoft.Office.Interop.PowerPoint.PpTransitionSpeed.ppTransitionSpeedFast) { return totalDuration / 5 * 3; }
                else if (slideTransition.Speed == Microsoft.Office.Interop.PowerPoint.PpTransitionSpeed.ppTransitionSpeedMedium) { return totalDuration / 5 * 4; }
                else if (slideTransition.Speed == Microsoft.Office.Interop.PowerPoint.PpTransitionSpeed.ppTransitionSpeedSlow) { return totalDuration; }
                // Speeds other than fast, medium and slow fall through to the shortest length, the
                // same one unsupported effects get.
                return totalDuration / 5 * 2;
            }
            else { return totalDuration / 5 * 2; }
        }

        /// <summary>
        /// Chooses the effect, wires the shared inputs into it, then emits one node per step; all
        /// setters run before the first Animate call, so every step sees the same target, depth and
        /// frames.
        /// </summary>
        private void Build()
        {
            // ppEffectNone and any EntryEffect without a branch below leave effect null and
            // createdShapes empty. Effects built with GetTimeline() take the timeline as a fourth
            // argument; the others receive only the transition, this builder and the duration.
            if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectNone) { return; }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectRandom) { effect = CreateRandomTransition(); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverRight) { effect = new bc.CoverRightEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverLeft) { effect = new SlideTransitions.ShapeCopyTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverUp) { effect = new App.Slides.Transitions.CoverUpEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverDown) { effect = new BandedTransitions.CoverDownEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWipeRight) { effect = new Transitions4.WipeTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWipeLeft) { effect = new RightClipTransitions.RightClipTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWipeDown) { effect = new BottomClipTransitions.BottomClipTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWipeUp) { effect = new Effects.Wipe.WipeUpEffect(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectDissolve) { effect = new MosaicTransitions.MosaicTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectBlindsHorizontal) { effect = new BlindsTransitions.BlindsTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectBlindsVertical) { effect = new StripeWipeTransitions.StripeWipeTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectBoxIn) { effect = new Transitions.Shrink.ShrinkWipe(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectBoxOut) { effect = new CenteredZoomTransitions.CenteredZoomTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverLeftDown) { effect = new ShiftTransitions.CoverLeftDownEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverLeftUp) { effect = new Effects.Zoom.CoverLeftUpEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverRightDown) { effect = new ReverseShift.CoverRightDownEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCoverRightUp) { effect = new MirrorEffects.CoverRightUpEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverDown) { effect = new Effects.Scroll.UncoverDownEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverLeftDown) { effect = new DiagonalShift.UncoverRightDownEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverLeft) { effect = new HorizontalShift.UncoverLeftEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverLeftUp) { effect = new TranslateTransitions.TranslateSlideTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverUp) { effect = new MotionEffects.PushTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverRightUp) { effect = new SlideHorizontalTransitions.SlideHorizontalTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverRight) { effect = new Transitions.SlideTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectUncoverRightDown) { effect = new OffsetTransitions.OffsetTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectStripsLeftDown) { effect = new ClipMaskTransitions.StrippingClipMaskTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectStripsLeftUp) { effect = new SquareMask.StripsLeftUpEffect(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectStripsRightUp) { effect = new chte01jB1uDqxsJOoLp.StripsRightUpEffect(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectStripsRightDown) { effect = new StrippingTransitions.StrippingTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectRandomBarsHorizontal) { effect = new RowStrip.RandomBarsHorizontalEffect(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectRandomBarsVertical) { effect = new App.Effects.Blinds.BlindsTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCheckerboardAcross) { effect = new Transitions.Stripe.StripeWipe(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCheckerboardDown) { effect = new CheckerboardTransitions.CheckerboardTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectFade) { effect = new HalfFlip.FadeEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCutThroughBlack) { effect = new jU2HqdjEWJUxpdGUsQC.CutThroughBlackEffect(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectNewsflash) { effect = new App.Slides.Effects.NewsflashEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectFadeSmoothly) { effect = new FadeEffects3.FadeTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCombHorizontal) { effect = new StripeEffects.CombHorizontalEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCombVertical) { effect = new StripeClipTransitions.StripeClipTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectCircleOut) { effect = new ScaledClipTransitions.ScaledClipTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectDiamondOut) { effect = new App.Effects.Shapes.BoxOutTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectPlusOut) { effect = new Transitions.Quadrant.QuadrantWipe(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectSplitHorizontalIn) { effect = new StripTransitions.StripTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectSplitHorizontalOut) { effect = new TwoSectorTransitions2.TwoSectorTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectSplitVerticalIn) { effect = new Transitions.Wipes.StandardWipe(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectSplitVerticalOut) { effect = new yp8lXuj37RGeuskGcN8.SplitVerticalOutEffect(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectPushDown) { effect = new SlideVerticalTransitions.SlideVerticalTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectPushLeft) { effect = new App.Effects.Split.SplitSlideEffect(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectPushRight) { effect = new PushTransitions.PushSlideTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectPushUp) { effect = new SplitTransitions.SplitTransition(transition, this, duration); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWheel1Spoke) { effect = new OneSectorTransitions.OneSectorTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWheel2Spokes) { effect = new TwoSectorTransitions.TwoSectorTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWheel3Spokes) { effect = new ThreeSectorTransitions.ThreeSectorTransition(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWheel4Spokes) { effect = new SectorWipe.Wheel4SpokesEffect(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWheel8Spokes) { effect = new Transitions.Sectors.EightSectorWipe(transition, this, duration, GetTimeline()); }
            else if (transition.EntryEffect == Microsoft.Office.Interop.PowerPoint.PpEntryEffect.ppEffectWedge) { effect = new RadialWipe.RadialWipeTransition(transition, this, duration, GetTimeline()); }
            else { return; }
            // Only effects that are also ar.TransitionBase get Initialize, and it runs before any
            // setter or Animate call.
            if ((effect as ar.TransitionBase) != null) { (effect as ar.TransitionBase).Initialize(); }
            // The stage bounds go both to the constructor and to TP2asknW9, and the value returned
            // by IblHuUQNI becomes the geometry of the copy target.
            ZDlyGFHDLIyIC3Mnub4.GeometryBuilder geometry = new ZDlyGFHDLIyIC3Mnub4.GeometryBuilder(conversion.GetStageBounds());
            geometry.TP2asknW9(conversion.GetStageBounds());
            // The target is flagged as first and as a copy, and takes a fresh shape id from the
            // owner's allocator, so each Build that reaches this point consumes one shape id and
            // one depth id.
            Zix6hlXqDPEU6kUkrKU.AnimationTarget target = new Zix6hlXqDPEU6kUkrKU.AnimationTarget(timeline, geometry.IblHuUQNI(), true);
            target.SetIsFirst(true);
            target.SetIsCopy(true);
            target.CRupW68hj(currentNode.GetOwner().yk().NextIdFor(GCepuF1CVHTNGsGjMrE.IdCategory.Shape));
            // The same object is handed to the effect twice: once as the pending shape and once,
            // through its ConvertedElement type, as the current item.
            Zix6hlXqDPEU6kUkrKU.AnimationTarget pendingShape = target;
            nJ5Gr8rZLJ3FosRtCxR.ConvertedElement currentItem = pendingShape;
            effect.SetPendingShape(pendingShape);
            effect.SetCurrentItem(currentItem);
            // Depth comes from the same allocator as the shape id, but from the Depth category.
            ushort depth = currentNode.GetOwner().yk().NextIdFor(GCepuF1CVHTNGsGjMrE.IdCategory.Depth);
            effect.SetZOrder(depth);
            // One past the value LlsLHgYtk returns is passed to xKv9kTX1Q and reused below as the
            // sibling index of every step node, so all steps share it.
            int siblingIndex = currentNode.GetOwner().LlsLHgYtk() + 1;
            currentNode.GetOwner().xKv9kTX1Q(siblingIndex);
            // The front frame holds the current slide's elements from currentNode, skipping
            // SlideAnimation.SlideObject entries and keeping the order GetChildren gives.
            JSgOr1t5ergTLo1b61R.ShapeFrame frontFrame = new JSgOr1t5ergTLo1b61R.ShapeFrame(timeline, true);
            foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement element in currentNode.GetChildren())
            {
                if (!(element is SlideAnimation.SlideObject)) { frontFrame.adh().Add(element); }
            }
            // On the first slide the back frame stays this empty frame on the timeline, since
            // there is no earlier slide to fill it from.
            JSgOr1t5ergTLo1b61R.ShapeFrame backFrame = new JSgOr1t5ergTLo1b61R.ShapeFrame(timeline, true);
            if (!conversion.IsFirstSlide())
            {
                // Otherwise the frame is rebuilt on the owner and filled with the non-SlideObject
                // children of the node that BP0vSFIlD returns for GetPreviousIndex.
                backFrame = new JSgOr1t5ergTLo1b61R.ShapeFrame(currentNode.GetOwner(), true);
                foreach (nJ5Gr8rZLJ3FosRtCxR.ConvertedElement previousElement in currentNode.GetOwner().pYXb10A1g().BP0vSFIlD(currentNode.GetOwner().GetPreviousIndex()).GetChildren())
                {
                    if (!(previousElement is SlideAnimation.SlideObject)) { backFrame.adh().Add(previousElement); }
                }
            }
            effect.SetFrontFrame(frontFrame);
            effect.SetBackFrame(backFrame);
            // With 40 items on the timeline and a step duration of 10, lastFrame is 50, one past
            // the index 40 + 9 that the final step gets while the count stays at 40.
            int lastFrame = timeline.pYXb10A1g().Count + effect.GetStepDuration();
            // GetStepDuration is called on every loop check; if it returns zero, createdShapes
            // stays empty even though the target, depth and sibling index have already been
            // assigned.
            for (int step = 0; step < effect.GetStepDuration(); step++)
            {
                // Each node's index is the timeline's item count, read again on every pass, plus
                // the zero-based step number.
                Tree.Core.ChainNode node = new Tree.Core.ChainNode(timeline, false, timeline.pYXb10A1g().Count + step);
                // Only the first step node carries the frame label, the Shape element, the event
                // listener and the channel set, all of which point at lastFrame.
                if (step == 0)
                {
                    Tree.Core.ChainNode firstNode = node;
                    iWnFwQjALplhY0HN7br.Channel channel = new iWnFwQjALplhY0HN7br.Channel(tlrW5Q4c851LwqUm8D0.ElementKind.FrameLabel);
                    // lastFrame is narrowed to short here and in the ChannelSet below, so it has
                    // to stay within short range to keep its value.
                    channel.jBHfIelH4 = (short)lastFrame;
                    firstNode.SetNextNode(channel);
                    node.GetLeadingItems().AddElement(tlrW5Q4c851LwqUm8D0.ElementKind.Shape);
                    // The listener gets lastFrame for all three of its frame arguments.
                    node.GetLeadingItems().AddEventListener(lastFrame, lastFrame, lastFrame, false, false);
                    App.Effects.Channels.ChannelSet channels = new App.Effects.Channels.ChannelSet(tlrW5Q4c851LwqUm8D0.ElementKind.Sprite, (short)lastFrame, tlrW5Q4c851LwqUm8D0.ElementKind.None, 0, tlrW5Q4c851LwqUm8D0.ElementKind.Shape, 0, tlrW5Q4c851LwqUm8D0.ElementKind.Sprite, (short)lastFrame);
                    node.SetPreviousNode(channels);
                }
                // Forward is set only when a previous slide exists, the same condition that fills
                // the back frame.
                if (!(conversion.IsFirstSlide())) { node.SetIsForward(true); }
                node.SetIsSiblingMatch(true);
                node.SetSiblingIndex(siblingIndex);
                // The effect receives the node, the zero-based step and the slide's node, and the
                // node is recorded after Animate returns.
                effect.Animate(node, step, currentNode);
                createdShapes.Add(node);
            }
        }

        /// <summary>
        /// Builds one pool effect by reflection, choosing the constructor arguments from where the
        /// type sits under ar.TransitionBase; a new Random is created on every call.
        /// </summary>
        private SlideTransitions2.TransitionBase CreateRandomTransition()
        {
            // Random.Next never returns a negative number, so the remainder is a valid index from
            // 0 to Count - 1: for Next returning 1000 and the 57 entries, the index is 1000 % 57 =
            // 31.
            int index = new Random().Next() % randomTransitionTypes.Count;
            Type selectedType = randomTransitionTypes[index];
            Type effectType = selectedType;
            SlideTransitions2.TransitionBase created;
            // Types whose direct base or grandparent is ar.TransitionBase get the timeline as a
            // fourth argument; every other type, including one deeper below ar.TransitionBase,
            // takes the three-argument path.
            if (selectedType.UnderlyingSystemType.BaseType != typeof(ar.TransitionBase) && selectedType.UnderlyingSystemType.BaseType.BaseType != typeof(ar.TransitionBase))
            {
                // Activator.CreateInstance looks for a public constructor matching these argument
                // types and throws MissingMethodException when none fits.
                created = (SlideTransitions2.TransitionBase)Activator.CreateInstance(effectType, new object[] { transition, this, duration });
            }
            else
            {
                created = (SlideTransitions2.TransitionBase)Activator.CreateInstance(effectType, new object[] { transition, this, duration, GetTimeline() });
            }
            return created;
        }
    }
}
