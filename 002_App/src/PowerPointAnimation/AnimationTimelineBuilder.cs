/*
 * Turns one layer of PowerPoint shape animations into a run of numbered timeline frames. The
 * constructor stores its inputs and immediately runs ProcFrames. ProcFrames filters the effect
 * list and keeps a running frame count as it places each effect. It converts each target shape
 * once through ShapeConverter and lets later effects on the same shape reuse that result. It
 * creates one TimelineAnimation subclass per effect repeat, chosen by effect type, then groups the
 * animations by their end frames and builds one ChainNode per frame. Group boundaries get stop,
 * jump and listener data, and every animation covering a frame applies its timing to it; callers
 * read the results through GetFrames, Animations and GetFrameQueue.
 */
using System;
using System.Collections.Generic;
using Aoc4h3s5LlLqkcPyTm9;
using App.Effects.Channels;
using hVF43nNKKIEr4WYj7ur;
using iWnFwQjALplhY0HN7br;
using j6ijDNjxnyarhpxCYDG;
using JSgOr1t5ergTLo1b61R;
using nJ5Gr8rZLJ3FosRtCxR;
using PptShapes;
using PowerPointShapes;
using NorvoLix.Converters.Utilities.Sound;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using SlideExport2;
using tlrW5Q4c851LwqUm8D0;
using Tree.Core;
using Trees;
using vcuaMGUgnJaZHa49hVZ;
using xWWnIcXKqGM271hEwkL;
using Zix6hlXqDPEU6kUkrKU;

namespace PowerPointAnimation
{
    /// <summary>
    /// All state here is filled during construction: the input effect list, pruned in place, plus
    /// the running frame scale, the produced frames and the animation objects. The effect objects
    /// built in ProcFrames receive this builder while it is still running, so the getters below can
    /// be read before construction finishes. The list passed in is the caller's own list object, so
    /// effects removed here are also gone from the caller's list afterwards.
    /// </summary>
    internal sealed class AnimationTimelineBuilder
    {
        #region 静态变量以及字段

        //帧数换算的基准值
        private const float FrameScaleBase = 300f;

        //转换生成的所有帧节点
        private readonly List<ChainNode> frames;

        //当前效果层所在的节点
        private readonly ChainNode effectThis;

        //时间轴上下文
        private readonly TransitionContext effEl;

        //时间到帧数的换算比例
        private int frameScale;

        //此效果层包含的所有动画效果
        private readonly List<ShapeAnimation> levelEffects;

        //转换设置
        private readonly ConversionContext presentation;

        //第一个效果是否随前一效果或在前一效果之后开始
        private readonly bool isEffectLayerFirstOne;

        //当前效果层之前的效果层持续的帧数之和
        private readonly int prevEffectLevelTotlFrameCount;

        //所有子效果
        public List<TimelineAnimation> Animations;

        /// <summary>
        /// 音频属性
        /// </summary>
        private AudioProperties AudioProperties;

        #endregion

        #region 构造函数

        /// <summary>
        ///     为传入的效果序列创建时间轴
        /// </summary>
        internal AnimationTimelineBuilder(List<ShapeAnimation> sequence,
            TransitionContext timing,
            ChainNode effLv,
            ConversionContext slide, int pEfL,
            AudioProperties audioProperties)
        {
            // effLv is the node of this effect layer. Its GetDepth(), together with pEfL, is the
            // base that every frame number built in ProcFrames is offset from, and it also
            // receives the frames of split parts that no effect refers to.
            effectThis = effLv;
            // The field holds the same list object as the argument. ProcFrames reverses it,
            // removes entries from it and reverses it back, so its final contents are the
            // playable, de-duplicated effects in their original order.
            levelEffects = sequence;
            // The timeline context goes to every ShapeConverter and to the Blinds mask builder.
            // ProcFrames also calls LlsLHgYtk, xKv9kTX1Q, LxxIsiUjW and SUiaVwKRB on it while
            // placing shapes.
            effEl = timing;
            // The frame scale is FrameScaleBase divided by slide.bJOVRF1fT(), truncated toward
            // zero by the int cast. If that call returned 12, the scale would be 25; for 7 it
            // would be 42 (42.86 truncated). ProcFrames multiplies delays and speeds by this value
            // to get frame counts, and it may replace the value when a path effect comes up.
            frameScale = (int)(FrameScaleBase / slide.bJOVRF1fT());
            frames = new List<ChainNode>();
            // The conversion settings are kept for ShapeConverter and for the end-of-group logic,
            // where tr(), P9MitSXwX(), SlideToSlideMode and PlayCircle decide what data the
            // group-end frames get.
            presentation = slide;
            // pEfL is the summed frame count of the earlier layers. This layer's first frame
            // number is therefore effLv.GetDepth() + pEfL + 1.
            prevEffectLevelTotlFrameCount = pEfL;
            // This value is handed on unchanged to every ShapeConverter this builder creates.
            AudioProperties = audioProperties;

            // The check reads the first effect of the list as passed in, before ProcFrames drops
            // anything, so the list must hold at least one effect or the indexing throws. When
            // that first effect starts with or after the previous one, the layer counts as
            // chained, and ProcFrames then places its first effect by the running total even if it
            // is a with-previous effect.
            if ((sequence[0].GetTriggerType() == Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType
                    .msoAnimTriggerAfterPrevious) ||
                (sequence[0].GetTriggerType() ==
                 Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerWithPrevious))
            {
                isEffectLayerFirstOne = true;
            }

            // This call runs last because it reads every field set above. All frames and
            // animations exist once the constructor returns.
            ProcFrames();
        }

        #endregion

        #region 属性

        /// <summary>
        /// Returns the shared timeline context. The animations created in ProcFrames receive this
        /// builder and can reach the context through this getter.
        /// </summary>
        internal TransitionContext GetTimeline()
        {
            return effEl;
        }

        /// <summary>
        /// Returns the same conversion settings that ProcFrames consults when deciding stop and
        /// loop data on the last frames of a group.
        /// </summary>
        internal ConversionContext GetPlaybackOptions()
        {
            return presentation;
        }

        /// <summary>
        /// Returns the current scale, which differs from the constructor's value once a custom or
        /// path effect has been processed.
        /// </summary>
        public int GetFrameScale()
        {
            return frameScale;
        }

        /// <summary>
        /// Replaces the scale only for later reads; frames already built keep the values they got.
        /// Effect objects receive this builder while ProcFrames is still running. A call from one
        /// of them would therefore change the scale used for every effect placed after it.
        /// </summary>
        public void SetFrameScale(int value)
        {
            frameScale = value;
        }

        #endregion

        #region 功能函数

        /// <summary>
        ///     检查效果能否转换，并补全缺省的设置
        /// </summary>
        private static bool IsPlayable(ShapeAnimation e)
        {
            // An effect with zero speed, no target shape or no trigger is rejected, and ProcFrames
            // removes it from the layer. An effect that passes can still be changed in place by
            // the repairs below.
            if (e.GetSpeed() == 0f)
                return false;
            if (e.GetTargetShape() == null)
                return false;
            if (e.GetTriggerType() == Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerNone)
                return false;
            // GetDelay() is the repeat count of the inner loop in ProcFrames. Raising any value of
            // zero or less to 1 makes every kept effect produce at least one timeline animation.
            if (e.GetDelay() <= 0)
                e.SetDelay(1);
            try
            {
                // This call only probes whether the effect type can be read. An unreadable type is
                // replaced with Fade, so the effect still gets a type and an animation class in
                // ProcFrames.
                e.GetEffect();
            }
            catch
            {
                e.SetEffect(Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFade);
            }
            return true;
        }

        /// <summary>
        ///     计算此效果层的帧数，转换为时间轴动画，并生成各帧节点
        /// </summary>
        private void ProcFrames()
        {
            // Takes LlsLHgYtk() plus one from the timeline context and passes it to xKv9kTX1Q
            // before any shape of this layer is converted.
            int keyFrmCount = effEl.LlsLHgYtk() + 1;
            // Records each shape converted in this layer, so later effects on the same shape reuse
            // its frame instead of converting it again.
            List<ShapeNode> shapeNodes = new List<ShapeNode>();
            effEl.xKv9kTX1Q(keyFrmCount);

            // Holds one entry per effect repeat, in list order. It becomes Animations and drives
            // both the group-end list and the per-frame timing calls.
            List<TimelineAnimation> effectInvokers = new List<TimelineAnimation>();
            // shapeFrame and lastEffectShapeId carry over between passes. Each pass sets them from
            // a reused or new conversion, and the animation built at the end of the pass takes
            // whatever they hold at that point.
            ShapeFrame shapeFrame = null;
            ConvertedElement convertedElement = null;
            ShapeConverter converter;

            // layers gathers each distinct start frame. layersp gathers the frames where an
            // after-previous effect or a repeat starts, plus the frame where a delayed
            // after-previous effect begins its wait. layerss gets the end frame of each group of
            // effects that play together.
            List<int> layers = new List<int>();
            List<int> layerss = new List<int>();
            List<int> layersp = new List<int>();
            // currentFrame is an absolute frame number. This layer's frames run upward from
            // GetDepth() + prevEffectLevelTotlFrameCount + 1.
            int currentFrame = effectThis.GetDepth() + prevEffectLevelTotlFrameCount;
            int lastFrame = 0;
            ushort lastEffectShapeId = 0;
            // Running length of the layer in frames. It grows as effects are placed and finally
            // sets how many ChainNodes are made.
            int relFrameTotalCount = 0;
            // Passed by ref to every Teeter animation of this layer, so all of them share one
            // counter.
            int teeterCount = 0;
            Microsoft.Office.Interop.PowerPoint.Shape lastShape = null;
            ShapeAnimation prevEle = null;
            // Index of the current effect in levelEffects. It advances once per effect rather than
            // once per repeat, so it can look up the effects placed before the current one.
            int effectPosition = 0;

            // Reversing first lets the backward loop below walk the effects in their original
            // order while removing entries. A removal at index ijk only shifts the entries above
            // it, and those have already been visited.
            levelEffects.Reverse();

            //删除无法转换的效果，以及同一对象上重复的效果
            for (int ijk = levelEffects.Count - 1; ijk >= 0; ijk--)
            {
                // Effects that fail IsPlayable are dropped, while lastShape and prevEle stay on
                // the last effect that was kept.
                if (!IsPlayable(levelEffects[ijk]))
                {
                    levelEffects.Remove(levelEffects[ijk]);
                    continue;
                }
                // A with-previous effect is a duplicate candidate when its target is the same
                // shape reference as the previously kept effect's.
                if (lastShape == levelEffects[ijk].GetTargetShape() && levelEffects[ijk].GetTriggerType() ==
                    Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerWithPrevious)
                {
                    // Such a duplicate is always dropped when its shape reports HasTextFrame as
                    // msoFalse.
                    if (levelEffects[ijk].GetTargetShape().HasTextFrame == Microsoft.Office.Core.MsoTriState.msoFalse)
                    {
                        levelEffects.Remove(levelEffects[ijk]);
                        continue;
                    }
                    try
                    {
                        // On a shape with text, the duplicate is dropped only if its GetOrder()
                        // matches the previous kept effect's. For example, two with-previous
                        // effects on one text box with orders 1 and 2 both stay, but a further one
                        // with order 1 is removed. If reading the order throws, the effect is
                        // kept.
                        if (prevEle != null && prevEle.GetOrder() == levelEffects[ijk].GetOrder())
                        {
                            levelEffects.Remove(levelEffects[ijk]);
                            continue;
                        }
                    }
                    catch { }
                }

                // Only effects that survive update lastShape and prevEle, so each candidate is
                // compared with the last kept effect and never with a removed one.
                lastShape = levelEffects[ijk].GetTargetShape();
                levelEffects[ijk].GetEffect();
                prevEle = levelEffects[ijk];
            }
            // Restores the original order, now without the removed effects. All later indexing of
            // levelEffects, including lookups by effectPosition, uses this order.
            levelEffects.Reverse();

            foreach (ShapeAnimation subEff in levelEffects)
            {
                // Stays false when the type can't be read. Unsupported effects get a fixed length
                // of 2 frames plus their delay below, instead of a speed-based length.
                bool isBesideLimit = false;

                try
                {
                    isBesideLimit = IsSupportedEffect(subEff.GetEffect());
                }
                catch
                {
                }

                // GetDelay() acts as the repeat count here. Each pass builds one TimelineAnimation
                // for the same effect, and every pass after the first counts as a repeat.
                for (int ij = 0; ij < subEff.GetDelay(); ij++)
                {
                    if (subEff.GetEffect() == Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCustom ||
                        subEff.GetEffect().ToString().Contains("Path"))
                    {
                        // For custom and path effects, the scale is reset from the parsed path
                        // label: 40 entries from ParsePath give a scale of 20. The field keeps
                        // this value for every effect after this one and for GetFrameScale().
                        // Fewer than 2 entries give a scale of 0, which turns every later delay
                        // and speed product into zero frames.
                        int pointCount = PathParsing.PathParser.ParsePath(subEff.GetLabel()).Count;
                        frameScale = pointCount / 2;
                    }

                    ConvertedElement maskElement = null;
                    // The delay in frames. Convert.ToInt32 rounds half to even, so an amount of
                    // 0.5 at scale 25 gives 12.5 and becomes 12, while 1.5 gives 37.5 and becomes
                    // 38.
                    int relTimeFrameOffset = Convert.ToInt32(subEff.GetAmount() * frameScale);

                    bool isSubsequentTakes = false;
                    if (ij > 0)
                        isSubsequentTakes = true;
                    // Starts true and is cleared only when an earlier conversion of this shape is
                    // reused below. The final value goes to the animation's constructor.
                    bool willForceNewTimeline = true;

                    // Effects that don't start with the previous one, and the first effect of a
                    // chained layer, start after everything placed so far plus their own delay.
                    // Example: depth 10, no earlier layers, 14 frames already placed and a delay
                    // of 12 frames give currentFrame = 10 + 0 + 14 + 12 + 1 = 37.
                    if (subEff.GetTriggerType() !=
                        Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerWithPrevious ||
                        (isEffectLayerFirstOne && effectPosition == 0))
                    {
                        currentFrame = effectThis.GetDepth() + prevEffectLevelTotlFrameCount +
                                       relFrameTotalCount + relTimeFrameOffset + 1;
                        if (relTimeFrameOffset != 0)
                        {
                            // With a delay, the frame where the wait begins (25 in the example) is
                            // recorded for after-previous effects. A group ending on the frame
                            // before it then flows on into the wait instead of stopping.
                            lastFrame = effectThis.GetDepth() + prevEffectLevelTotlFrameCount + relFrameTotalCount +
                                        1;

                            if (subEff.GetTriggerType() ==
                                Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerAfterPrevious)
                            {
                                if (!layersp.Contains(lastFrame))
                                    layersp.Add(lastFrame);
                            }
                        }
                    }
                    // After-previous starts and repeat starts are recorded, so a group that ends
                    // one frame earlier continues straight into them.
                    if (subEff.GetTriggerType() ==
                        Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerAfterPrevious ||
                        isSubsequentTakes)
                    {
                        if (!layersp.Contains(currentFrame))
                            layersp.Add(currentFrame);
                    }

                    // Keeps each distinct start frame once.
                    if (!layers.Contains(currentFrame)) layers.Add(currentFrame);

                    // Only effects that don't start with the previous one lengthen the layer by
                    // their whole duration. With-previous effects add only the part they overrun,
                    // in the else branch.
                    if (subEff.GetTriggerType() != Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerWithPrevious)
                    {
                        if (subEff.GetEffect() == Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAppear ||
                            !isBesideLimit)
                        {
                            // Appear and unsupported effects take 2 frames plus their delay, so a
                            // delay of 12 frames adds 14.
                            relFrameTotalCount += (2 + relTimeFrameOffset);
                        }
                        else if (subEff.GetEffect() == Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCustom ||
                                 subEff.GetEffect().ToString().Contains("Path"))
                        {
                            // Path effects take their length from the path. 40 parsed entries give
                            // 20 points, and at speed 2 that is 2 * 20 / 2 = 20 frames, plus the
                            // delay.
                            int pointCount = PathParsing.PathParser.ParsePath(subEff.GetLabel()).Count / 2;
                            relFrameTotalCount += (Convert.ToInt32(subEff.GetSpeed() * pointCount / 2f) +
                                                   relTimeFrameOffset);
                        }
                        else
                        {
                            // A float.MaxValue speed is replaced by 2 before multiplying. The
                            // changed speed stays on the effect, so its animation object sees 2 as
                            // well.
                            if (subEff.GetSpeed() == float.MaxValue)
                                subEff.SetSpeed(2f);
                            try
                            {
                                // Length is speed times scale, rounded half to even, plus the
                                // delay. Speed 0.5 at scale 25 gives 12.5, which rounds to 12, so
                                // with no delay the layer grows by 12 frames.
                                relFrameTotalCount +=
                                    Convert.ToInt32(subEff.GetSpeed() * frameScale) + relTimeFrameOffset;
                            }
                            catch (Exception)
                            {
                                // Convert.ToInt32 throws OverflowException for NaN or for values
                                // outside the int range. In that case the speed is set to 1 and
                                // one scale's worth of frames, plus the delay, is added instead.
                                subEff.SetSpeed(1f);
                                relFrameTotalCount += Convert.ToInt32(frameScale) + relTimeFrameOffset;
                            }
                        }
                    }
                    else
                    {
                        if (effectPosition == 0)
                        {
                            // A with-previous effect at position 0 has no earlier effect in the
                            // layer to run alongside. It adds its full speed-based length and
                            // delay like a standalone effect.
                            relFrameTotalCount += Convert.ToInt32(subEff.GetSpeed() * frameScale) + relTimeFrameOffset;
                        }
                        else
                        {
                            // Moves the start from the previous effect's delay to this effect's
                            // delay, keeping the same anchor frame. currentFrame 37 with a
                            // previous delay of 12 frames and an own delay of 5 gives 37 - 12 + 5
                            // = 30.
                            int ii2 = currentFrame -
                                      Convert.ToInt32(levelEffects[effectPosition - 1].GetAmount() * frameScale) +
                                      Convert.ToInt32(subEff.GetAmount() * frameScale);
                            if (currentFrame != ii2)
                            {
                                currentFrame = ii2;
                            }
                        }

                        // Finds the longest span, in frames from the group's anchor, among the
                        // earlier with-previous effects and the anchor effect. The walk goes back
                        // until it reaches the nearest effect that doesn't start with the previous
                        // one; at position 0 it never runs and the span stays 0.
                        int lastFrameTimeOffset = 0;
                        for (int jj = effectPosition - 1; jj >= 0; jj--)
                        {
                            // On reaching the anchor, its span is speed plus delay in frames. It
                            // is 2 plus the delay instead for Appear, or when the current effect's
                            // isBesideLimit is false. The span replaces the maximum only if
                            // larger, and the walk ends.
                            if (levelEffects[jj].GetTriggerType() !=
                                Microsoft.Office.Interop.PowerPoint.MsoAnimTriggerType.msoAnimTriggerWithPrevious)
                            {
                                int ii2;
                                if (levelEffects[jj].GetEffect() !=
                                    Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAppear &&
                                    isBesideLimit != false)
                                {
                                    ii2 = Convert.ToInt32(levelEffects[jj].GetSpeed() * frameScale) +
                                          Convert.ToInt32(levelEffects[jj].GetAmount() * frameScale);
                                }
                                else
                                {
                                    ii2 = 2 + Convert.ToInt32(levelEffects[jj].GetAmount() * frameScale);
                                }

                                if (lastFrameTimeOffset >= ii2) break;

                                lastFrameTimeOffset = ii2;
                                break;
                            }

                            // Earlier Appear effects add nothing to the maximum.
                            if (levelEffects[jj].GetEffect() == Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAppear)
                                continue;

                            // Other earlier with-previous effects count only while the current
                            // effect is supported. Their span uses the same formula as the
                            // anchor's.
                            if (isBesideLimit)
                            {
                                int ii2;
                                if (levelEffects[jj].GetEffect() !=
                                    Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAppear &&
                                    isBesideLimit != false)
                                {
                                    ii2 = Convert.ToInt32(levelEffects[jj].GetSpeed() * frameScale) +
                                          Convert.ToInt32(levelEffects[jj].GetAmount() * frameScale);
                                }
                                else
                                {
                                    ii2 = 2 + Convert.ToInt32(levelEffects[jj].GetAmount() * frameScale);
                                }

                                if (lastFrameTimeOffset < ii2)
                                    lastFrameTimeOffset = ii2;
                            }
                        }
                        // The layer grows only by how far this effect runs past the longest
                        // earlier span. Example: scale 25, speed 1 and delay 0.4 give 25 + 10 =
                        // 35. Against a longest span of 30 the layer grows by 5; against 40 it
                        // doesn't grow. A span of 0 skips this step entirely.
                        if (lastFrameTimeOffset != 0)
                        {
                            int ii2;
                            if (subEff.GetEffect() != Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAppear &&
                                isBesideLimit != false)
                            {
                                ii2 = Convert.ToInt32(subEff.GetSpeed() * frameScale) +
                                      Convert.ToInt32(subEff.GetAmount() * frameScale) - lastFrameTimeOffset;
                            }
                            else
                            {
                                ii2 = 2 + Convert.ToInt32(subEff.GetAmount() * frameScale) - lastFrameTimeOffset;
                            }

                            if (ii2 > 0)
                                relFrameTotalCount += ii2;
                        }
                    }
                    //检测此对象是否已经转换过
                    bool isTakeAnim = false;

                    // Looks for a shape already converted in this layer, comparing target shape
                    // references.
                    foreach (ShapeNode node in shapeNodes)
                    {
                        if (subEff.GetTargetShape() == node.GetShape())
                        {
                            // For a shape split into parts, the code reuses the child whose
                            // frame's T9YwrA5Kp() equals this effect's GetOrder().
                            // willForceNewTimeline is cleared only when that child's status is
                            // already above 1, and the status then goes up by one. If no child
                            // matches, isTakeAnim stays false and the shape is converted again
                            // below.
                            if (node.GetChildren().Count > 0)
                            {
                                foreach (ShapeNode child in node.GetChildren())
                                {
                                    if (subEff.GetTargetShape().HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue &&
                                        child.GetContext().T9YwrA5Kp() == subEff.GetOrder())
                                    {
                                        shapeFrame = child.GetContext();
                                        lastEffectShapeId = child.GetKind();
                                        if (child.GetStatus() > 1)
                                            willForceNewTimeline = false;
                                        child.SetStatus(child.GetStatus() + 1);
                                        isTakeAnim = true;
                                        break;
                                    }
                                }
                                // Stops after the first node for this shape, whether or not one of
                                // its children matched.
                                break;
                            }
                            // An unsplit shape is reused directly. Its frame and kind carry over,
                            // the node's status goes up by one, and the animation is told not to
                            // force a new timeline.
                            shapeFrame = node.GetContext();
                            lastEffectShapeId = node.GetKind();
                            node.SetStatus(node.GetStatus() + 1);
                            isTakeAnim = true;
                            willForceNewTimeline = false;
                            break;
                        }
                    }

                    // Converts the shape when no earlier conversion could be reused. The layer's
                    // timeline context, the conversion settings, the effect's target and the audio
                    // properties are passed along.
                    if (!isTakeAnim || shapeNodes.Count == 0)
                    {
                        converter = new ShapeConverter(subEff.GetTargetShape(), effEl, presentation,
                            subEff.GetTarget(), AudioProperties);

                        converter.ConvertShape();

                        // The result is either a ContainerNode of parts or a single element, which
                        // becomes the converted element directly.
                        ConvertedElement instance = converter.GetCurrentResult();

                        if (instance is ContainerNode)
                        {
                            // From a container, the first SwfMovieWriter child becomes the
                            // converted element and ends the scan. Children before it become the
                            // mask element unless the effect is visible and isTakeAnim is set, and
                            // a later child replaces an earlier one.
                            foreach (ConvertedElement t in (instance as ContainerNode).Children())
                            {
                                if (t is SwfMovieWriter)
                                {
                                    convertedElement = t;
                                    break;
                                }

                                if (!subEff.GetIsHidden() && isTakeAnim != false)
                                {
                                    ShapeFrame startProperty = t.nh();
                                    startProperty.SetDepth(subEff.GetTarget().GetFirstId());
                                    effectThis.GetChildren().Add(startProperty);
                                }
                                else
                                {
                                    maskElement = t;
                                }
                            }
                        }
                        else
                            convertedElement = instance;

                        List<SwfMovieWriter> instanceList = null;
                        // Collects the matched parts of a split writer. It is added to shapeNodes
                        // only if at least one part matches an effect of this layer.
                        ShapeNode groupNode = new ShapeNode(subEff.GetTargetShape());

                        try
                        {
                            // Splitting needs a writer with more than one group and an effect
                            // whose order is non-zero. Any exception inside leaves the parts built
                            // so far and falls through to the checks below.
                            if (convertedElement is SwfMovieWriter && (convertedElement as SwfMovieWriter).GetGroupCount() > 1 &&
                                subEff.GetOrder() != 0)
                            {
                                instanceList = (convertedElement as SwfMovieWriter).SplitByLevel();
                                if (instanceList.Count > 0)
                                {
                                    // Walks the parts from last to first, so unmatched parts can
                                    // be removed without disturbing the indexes still to visit.
                                    for (int l = instanceList.Count - 1; l >= 0; l--)
                                    {
                                        bool fn = false;
                                        foreach (ShapeAnimation enabRepet in levelEffects)
                                        {
                                            // A part matches an effect of this layer on the same
                                            // shape whose GetOrder() equals the part's
                                            // T9YwrA5Kp(). Each match gets its own frame, a
                                            // TakeId() kind and a value one above LxxIsiUjW();
                                            // that value also goes to SUiaVwKRB, uH48GVHXy and the
                                            // new node.
                                            if (subEff.GetTargetShape() == enabRepet.GetTargetShape() &&
                                                instanceList[l].T9YwrA5Kp() == enabRepet.GetOrder())
                                            {
                                                ShapeFrame splitFrame = instanceList[l].nh();
                                                ushort kind = subEff.GetTarget().TakeId();
                                                int offsetFrameIndex = effEl.LxxIsiUjW() + 1;
                                                effEl.SUiaVwKRB(offsetFrameIndex);
                                                splitFrame.uH48GVHXy(offsetFrameIndex);
                                                splitFrame.rTITuFTud(instanceList[l].T9YwrA5Kp());
                                                ShapeNode childNode = new ShapeNode(subEff.GetTargetShape(), splitFrame,
                                                    offsetFrameIndex, kind);
                                                groupNode.GetChildren().Add(childNode);
                                                fn = true;
                                                // If the matching effect is a different one, the
                                                // part is only registered for later reuse. If it is
                                                // the current effect, its frame and kind are used
                                                // right away and its node's status is raised by one.
                                                if (enabRepet != subEff)
                                                    break;
                                                shapeFrame = splitFrame;
                                                shapeFrame.uH48GVHXy(offsetFrameIndex);
                                                lastEffectShapeId = kind;
                                                childNode.SetStatus(childNode.GetStatus() + 1);
                                                break;
                                            }
                                        }

                                        // Parts that no effect of the layer refers to get a frame
                                        // with a fresh TakeId() depth. They are added straight
                                        // under the layer node and dropped from the list.
                                        if (!fn)
                                        {
                                            ShapeFrame w = instanceList[l].nh();
                                            w.SetDepth(subEff.GetTarget().TakeId());
                                            effectThis.GetChildren().Add(w);
                                            instanceList.Remove(instanceList[l]);
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        // With at least one matched part, the group node is registered and no
                        // single frame is built for the shape.
                        if (instanceList != null && instanceList.Count > 0)
                        {
                            shapeNodes.Add(groupNode);
                        }
                        else
                        {
                            // A hidden effect, or a newly converted shape, that has a mask element
                            // uses the mask's frame, and the writer is added to that frame's adh()
                            // list. Otherwise the frame comes from the converted element, or is a
                            // new ShapeFrame on the timeline context when nothing was converted.
                            if ((subEff.GetIsHidden() && maskElement != null) || (isTakeAnim == false && maskElement != null))
                            {
                                shapeFrame = maskElement.nh();
                                if (convertedElement != null)
                                {
                                    shapeFrame.adh().Add(convertedElement);
                                }
                            }
                            else
                            {
                                shapeFrame = convertedElement != null
                                    ? convertedElement.nh()
                                    : new ShapeFrame(effEl, true);
                            }

                            // A visible writer that has effects takes the bounds of its first
                            // effect. Its XMin is then set from the first child's left edge when
                            // that edge is positive, and otherwise from the shape's Left in twips.
                            if (convertedElement is SwfMovieWriter &&
                                (convertedElement as SwfMovieWriter).GetEffects().Count > 0 && !subEff.GetIsHidden())
                            {
                                SwfMovieWriter writer = convertedElement as SwfMovieWriter;
                                shapeFrame.RarlOIk7g(writer.GetEffects()[0].pgCjlOVaU());
                                if (writer.GetChildren().Count > 0)
                                {
                                    int left = NumericHelper.ToTwips(subEff.GetTargetShape().Left);
                                    if (writer.GetChildren().DTbAE9c2h(0).pgCjlOVaU().GetLeft() > 0)
                                    {
                                        left = writer.GetChildren().DTbAE9c2h(0).pgCjlOVaU().GetLeft();
                                    }
                                    shapeFrame.pgCjlOVaU().SetXMin(left);
                                }
                            }
                            else
                            {
                                // Otherwise the bounds are the shape's own box: left, top, left +
                                // width and top + height, each converted by NumericHelper.ToTwips.
                                Microsoft.Office.Interop.PowerPoint.Shape shape = subEff.GetTargetShape();
                                shapeFrame.RarlOIk7g(new NodeComparer(
                                    NumericHelper.ToTwips(shape.Left),
                                    NumericHelper.ToTwips(shape.Top),
                                    NumericHelper.ToTwips(shape.Left + shape.Width),
                                    NumericHelper.ToTwips(shape.Top + shape.Height)));
                            }

                            // The new node gets a TakeId() kind and a value one above LxxIsiUjW(),
                            // passed to SUiaVwKRB and the frame in the same way as for split
                            // parts. It is then registered for reuse by later effects on this
                            // shape.
                            lastEffectShapeId = subEff.GetTarget().TakeId();
                            int priority = effEl.LxxIsiUjW() + 1;
                            effEl.SUiaVwKRB(priority);
                            shapeFrame.uH48GVHXy(priority);
                            ShapeNode subb = new ShapeNode(subEff.GetTargetShape(), shapeFrame, priority, lastEffectShapeId);
                            shapeNodes.Add(subb);
                        }
                    }

                    TimelineAnimation effEntry;
                    // Picks the animation class by effect type. Each class gets the effect, the
                    // shape frame and kind, the layer node, the start frame, the current scale,
                    // this builder and the new-timeline flag.
                    switch (subEff.GetEffect())
                    {
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCustom:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCircle:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathRightTriangle:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDiamond:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHexagon:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath5PointStar:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCrescentMoon:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSquare:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTrapezoid:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHeart:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathOctagon:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath6PointStar:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathFootball:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathEqualTriangle:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathParallelogram:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPentagon:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath4PointStar:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath8PointStar:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTeardrop:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPointyStar:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvedSquare:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvedX:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathVerticalFigure8:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvyStar:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathLoopdeLoop:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBuzzsaw:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHorizontalFigure8:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPeanut:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathFigure8Four:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathNeutron:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSwoosh:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBean:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPlus:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathInvertedTriangle:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathInvertedSquare:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathLeft:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcDown:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathZigzag:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSCurve2:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSineWave:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBounceLeft:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDown:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnUp:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcUp:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHeartbeat:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSpiralRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathWave:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvyLeft:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDiagonalDownRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnDown:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcLeft:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathFunnel:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSpring:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBounceRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSpiralLeft:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDiagonalUpRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnUpRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSCurve1:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDecayingWave:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvyRight:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathStairsDown:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathUp:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathRight:
                            // Custom and path effects also get the effect's label, which holds the
                            // path used for their frame scale and length above.
                            effEntry = new SamplePathAnimations.SampledPathEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline, subEff.GetLabel());
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAppear:
                            // Appear gets its own class, while the layer length gives Appear a
                            // fixed 2 frames plus its delay.
                            effEntry = new App.Effects.Echo.EchoEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFlashOnce:
                            effEntry = new HoldTransitions.HoldEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFly:
                            effEntry = new SlideTransitions4.SlideEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCrawl:
                            effEntry = new WpGSToHOHLleeCGOvvJ.TransformTimeline(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCredits:
                            effEntry = new Animation.Offsets.OffsetStep(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectZoom:
                            effEntry = new a.ZoomAnimation(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectVerticalGrow:
                            effEntry = new App.Slides.Animations.ZoomTransition(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectGrowShrink:
                            effEntry = new ScaleEffects.ScaleEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFold:
                            effEntry = new Transitions.Zoom.ZoomTransformFrame(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectStretch:
                            effEntry = new ZoomTransitions.ZoomEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSpin:
                            effEntry = new Animation.Spin.SpinStep(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSpinner:
                            effEntry = new SpiralEffects.SpiralEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectTeeter:
                            // Teeter animations get teeterCount by reference, so each one can read
                            // and change a count shared across the whole layer.
                            effEntry = new RotationAnimations.OscillatingRotateEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline, ref teeterCount);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBox:
                            effEntry = new Effects.Shapes2.ShapeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDiamond:
                            effEntry = new Effects.RevealArcFrame(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDissolve:
                            effEntry = new ShatterEffects.ShatterTransition(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCircle:
                            effEntry = new Transitions3.SplitWipeFrame(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCheckerboard:
                            effEntry = new App.Effects.Tiles.TileGridEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectStrips:
                            effEntry = new App.Effects.Sweep.TileSweepEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectRandomBars:
                            effEntry = new RandomCells.RandomCellWipe(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWheel:
                            effEntry = new App.Animation.WheelWipeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWedge:
                            effEntry = new Transitions.Wipe.WipeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectGrowAndTurn:
                            effEntry = new Animation.Transitions.SpinFadeStep(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSling:
                            effEntry = new RotationEffects.RotateFlipEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSwivel:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFadedSwivel:
                            effEntry = new ZigzagSlideEffects.ZigzagSlideEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBoomerang:
                            effEntry = new Transitions.SplitFade.SplitSlideFade(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFloat:
                            effEntry = new ZoomFadeEffects.ZoomFadeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBounce:
                            effEntry = new App.Effects.Sweep2.SweepEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectLightSpeed:
                            effEntry = new ndqeAyjqMOSNaPRX9en.jVnxChjh6UdlFvvVQ6N(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectZip:
                            effEntry = new App.Effects.Zoom2.ZoomEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFlashBulb:
                            effEntry = new App.Effects.Zoom.ScaleFadeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectTransparency:
                            effEntry = new FadeTransitions2.FadeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDarken:
                            effEntry = new FadeTransitions.FadeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        // Lighten has its own class here, but IsSupportedEffect returns false for
                        // it, so its length in the layer is a fixed 2 frames plus its delay.
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectLighten:
                            effEntry = new WhiteFade.WhiteFadeWipe(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCenterRevolve:
                            effEntry = new Transitions.Rotate.RotateFrame(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectArcUp:
                            effEntry = new OrbitEffects.OrbitEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectThinLine:
                            effEntry = new o.fc(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFade:
                            effEntry = new FadeEffects2.FadeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWipe:
                            effEntry = new EdgeSweepAnimations.ShapeEdgeSweepEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPeek:
                            effEntry = new Transitions.Slide.SlideEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectEaseIn:
                            effEntry = new EntranceEffects.FlyInEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBlinds:
                            // Blinds first builds its mask targets from the effect, the timeline
                            // context and the shape kind, then passes them to the animation.
                            List<AnimationTarget> lx =
                                MaskEffects.MaskedSplitEffect.CreateSplitMasks(subEff, effEl, lastEffectShapeId);
                            effEntry = new MaskEffects.MaskedSplitEffect(subEff, shapeFrame, lx,
                                lastEffectShapeId, effectThis,
                                currentFrame,
                                frameScale, this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPlus:
                            effEntry = new FrameTweens.ShapeTweenFrame(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale,
                                this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSplit:
                            effEntry = new Transitions2.SlideTransition(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale,
                                this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectExpand:
                            effEntry = new WipeEffects.WipeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale,
                                this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFadedZoom:
                            effEntry = new FadeEffects.FadeTransition(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale,
                                this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAscend:
                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDescend:
                            // Ascend and Descend use the vertical slide when GetIsEnabled() is
                            // true and the image fade otherwise.
                            if (subEff.GetIsEnabled())
                            {
                                effEntry = new VerticalSlideEffects.VerticalSlideEffect(subEff, shapeFrame,
                                lastEffectShapeId, effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            }
                            else
                            {
                                effEntry = new App.Effects.Fade.ImageFadeEffect(subEff, shapeFrame,
                                lastEffectShapeId, effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            }
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectStretchy:
                            effEntry = new ScaleFadeEffects.ScaleFadeEffect(subEff, shapeFrame,
                                lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectRiseUp:
                            effEntry = new SlideTransitions5.SlideEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectGlide:
                            effEntry = new SlideFadeEffects.SlideFadeEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPinwheel:
                            effEntry = new FadeRotateEffects.FadeRotateEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this, willForceNewTimeline);
                            break;

                        case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSpiral:
                            effEntry = new SwingEffects.SwingTransition(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this, willForceNewTimeline);
                            break;

                        default:
                            // Effect types without a case of their own use this animation.
                            effEntry = new HoldTransitions2.HoldEffect(subEff, shapeFrame, lastEffectShapeId,
                                effectThis, currentFrame, frameScale, this,
                                willForceNewTimeline);
                            break;
                    }

                    // One entry is added per repeat. effectPosition advances only after all
                    // repeats of this effect are done.
                    effectInvokers.Add(effEntry);
                }
                //为了合并时间轴
                effectPosition++;
            }

            // Publishes the list that GetFrameQueue reads; it is the same list object used for
            // grouping below.
            Animations = effectInvokers;

            // Builds layerss with one end frame per group of effects that play together. An effect
            // followed by a with-previous effect opens or extends a group, whose end is the
            // largest EndFrameIndex seen. Example: ends 30, 25, 40, with the second starting
            // alongside the first, give layerss 30, 40. An empty list leaves layerss empty.
            int groupEnd = 0;
            for (int ijk = 0; ijk < effectInvokers.Count; ijk++)
            {
                // The last effect closes any open group with the larger of its own end and
                // groupEnd.
                if (ijk == effectInvokers.Count - 1)
                {
                    if (groupEnd < effectInvokers[ijk].EndFrameIndex)
                    {
                        layerss.Add(effectInvokers[ijk].EndFrameIndex);
                        break;
                    }
                    layerss.Add(groupEnd);
                    break;
                }

                // The next effect starts a new group and no group is open, so this effect forms a
                // group of its own.
                if (effectInvokers[ijk + 1].GetStartMode() != AnimationStartMode.WithPrevious &&
                    groupEnd == 0)
                {
                    layerss.Add(effectInvokers[ijk].EndFrameIndex);
                }
                else if (groupEnd != 0 &&
                         effectInvokers[ijk + 1].GetStartMode() != AnimationStartMode.WithPrevious)
                {
                    // An open group ends here with the larger of the two ends, and groupEnd resets
                    // to 0.
                    if (groupEnd < effectInvokers[ijk].EndFrameIndex)
                    {
                        layerss.Add(effectInvokers[ijk].EndFrameIndex);
                    }
                    else
                    {
                        layerss.Add(groupEnd);
                    }
                    groupEnd = 0;
                }
                else if (groupEnd < effectInvokers[ijk].EndFrameIndex)
                {
                    // The next effect runs alongside this one, so only the largest end so far is
                    // kept.
                    groupEnd = effectInvokers[ijk].EndFrameIndex;
                }
            }

            // flag marks that the current group's first frame already has its forward jump. layer
            // holds the first frame number of the current group and starts at the layer's first
            // frame.
            bool flag = false;
            int layer = effectThis.GetDepth() + prevEffectLevelTotlFrameCount + 1;
            // Creates exactly relFrameTotalCount frames, numbered from depth +
            // prevEffectLevelTotlFrameCount + 1. Animations are applied only to frames inside this
            // range.
            for (int k = 1; k <= relFrameTotalCount; k++)
            {
                bool duplicate = false;
                ChainNode tmp = new ChainNode(effEl, false,
                    effectThis.GetDepth() + prevEffectLevelTotlFrameCount + k);
                tmp.SetIsSiblingMatch(true);
                ChannelSet channels;
                // A group-end frame gets stop, jump or listener data depending on what follows it
                // and on the conversion settings.
                if (layerss.Contains(tmp.GetDepth()))
                {
                    duplicate = true;
                    // If an after-previous effect or a repeat starts on the next frame, playback
                    // carries on. The listener and channel point at the next frame, and no Stop is
                    // added.
                    if (layersp.Contains(tmp.GetDepth() + 1))
                    {
                        tmp.GetLeadingItems().AddEventListener(layer - 1, tmp.GetDepth() + 1, tmp.GetDepth() + 1, false, true);
                        channels = new ChannelSet(ElementKind.Script, (short)(layer - 1), ElementKind.Stop, 0,
                            ElementKind.Frame, 0, ElementKind.Action, (short)(tmp.GetDepth() + 1));
                        tmp.SetPreviousNode(channels);
                    }
                    else if (!presentation.tr())
                    {
                        // With tr() false, a group end that isn't the layer's last frame gets a
                        // Stop and an Action node aimed at the next frame only when P9MitSXwX()
                        // and SlideToSlideMode are both false. On the last frame only P9MitSXwX()
                        // is checked. In every case the listener and channel point at the next
                        // frame.
                        if (k != relFrameTotalCount)
                        {
                            if (!presentation.P9MitSXwX() && !presentation.GetConverter().SlideToSlideMode)
                            {
                                tmp.GetLeadingItems().AddElement(ElementKind.Stop);
                                tmp.SetNextNode(new Channel(ElementKind.Action));
                                tmp.GetNextNode().jBHfIelH4 = (short)(tmp.GetDepth() + 1);
                            }
                        }
                        else if (!presentation.P9MitSXwX())
                        {
                            tmp.GetLeadingItems().AddElement(ElementKind.Stop);
                            tmp.SetNextNode(new Channel(ElementKind.Action));
                            tmp.GetNextNode().jBHfIelH4 = (short)(tmp.GetDepth() + 1);
                        }
                        tmp.GetLeadingItems().AddEventListener(layer - 1, tmp.GetDepth() + 1, tmp.GetDepth() + 1, false, true);
                        channels = new ChannelSet(ElementKind.Script, (short)(layer - 1), ElementKind.Stop, 0,
                            ElementKind.Frame, 0, ElementKind.Action, (short)(tmp.GetDepth() + 1));
                        tmp.SetPreviousNode(channels);
                    }
                    else if (k != relFrameTotalCount)
                    {
                        // With tr() true, group ends other than the last frame behave the same
                        // way.
                        if (!presentation.P9MitSXwX() && !presentation.GetConverter().SlideToSlideMode)
                        {
                            tmp.GetLeadingItems().AddElement(ElementKind.Stop);
                            tmp.SetNextNode(new Channel(ElementKind.Action));
                            tmp.GetNextNode().jBHfIelH4 = (short)(tmp.GetDepth() + 1);
                        }
                        tmp.GetLeadingItems().AddEventListener(layer - 1, tmp.GetDepth() + 1, tmp.GetDepth() + 1, false, true);
                        channels = new ChannelSet(ElementKind.Script, (short)(layer - 1), ElementKind.Stop, 0,
                            ElementKind.Frame, 0, ElementKind.Action, (short)(tmp.GetDepth() + 1));
                        tmp.SetPreviousNode(channels);
                    }
                    else if (!presentation.P9MitSXwX())
                    {
                        // On the layer's last frame with tr() true, a Stop is added. Without
                        // PlayCircle the next node is Stop and the listener points at the frame
                        // itself. With PlayCircle the next node is Loop and the listener and
                        // channel point at frame 1.
                        tmp.GetLeadingItems().AddElement(ElementKind.Stop);
                        if (!presentation.GetConverter().PlayCircle)
                        {
                            tmp.SetNextNode(new Channel(ElementKind.Stop));
                            tmp.GetLeadingItems().AddEventListener(layer - 1, tmp.GetDepth(), tmp.GetDepth(), false, false);
                            channels = new ChannelSet(ElementKind.Script, (short)(layer - 1), ElementKind.Stop, 0,
                                ElementKind.Frame, 0, ElementKind.Script, (short)tmp.GetDepth());
                            tmp.SetPreviousNode(channels);
                        }
                        else
                        {
                            tmp.SetNextNode(new Channel(ElementKind.Loop));
                            tmp.GetLeadingItems().AddEventListener(layer - 1, 1, 1, false, true);
                            channels = new ChannelSet(ElementKind.Script, (short)(layer - 1), ElementKind.Stop, 0,
                                ElementKind.Frame, 0, ElementKind.Action, 1);
                            tmp.SetPreviousNode(channels);
                        }
                    }
                    else if (!presentation.GetConverter().PlayCircle)
                    {
                        // With P9MitSXwX() true and no PlayCircle, the last frame stops and points
                        // at itself, with the channel ending in Stop rather than Script. With
                        // PlayCircle only the listener and channel to frame 1 are set.
                        tmp.GetLeadingItems().AddElement(ElementKind.Stop);
                        tmp.SetNextNode(new Channel(ElementKind.Stop));
                        tmp.GetLeadingItems().AddEventListener(layer - 1, tmp.GetDepth(), tmp.GetDepth(), false, false);
                        channels = new ChannelSet(ElementKind.Script, (short)(layer - 1), ElementKind.Stop, 0,
                            ElementKind.Frame, 0, ElementKind.Stop, (short)tmp.GetDepth());
                        tmp.SetPreviousNode(channels);
                    }
                    else
                    {
                        tmp.GetLeadingItems().AddEventListener(layer - 1, 1, 1, false, true);
                        channels = new ChannelSet(ElementKind.Script, (short)(layer - 1), ElementKind.Stop, 0,
                            ElementKind.Frame, 0, ElementKind.Action, 1);
                        tmp.SetPreviousNode(channels);
                    }
                }
                // The first frame of each group, meaning the layer's first frame or the frame
                // after a group end, gets an Action node aimed at the first layerss entry above
                // it. layer is then set to this frame.
                if (!duplicate && !flag)
                {
                    foreach (int periodTimelinePoint in layerss)
                    {
                        if (periodTimelinePoint > tmp.GetDepth())
                        {
                            tmp.SetNextNode(new Channel(ElementKind.Action));
                            tmp.GetNextNode().jBHfIelH4 = (short)periodTimelinePoint;
                            flag = true;
                            layer = tmp.GetDepth();
                            // For a group that isn't the last, the listener and channel skip to
                            // the frame after its end; for the last group they aim at the end
                            // frame itself. Example: with layerss 30, 40 and frames starting at
                            // 11, frame 11 aims at 30 with its listener on 31, and frame 31 aims
                            // at 40 with its listener on 40.
                            if (periodTimelinePoint != layerss[layerss.Count - 1])
                            {
                                tmp.GetLeadingItems().AddEventListener(tmp.GetDepth() - 1,
                                    periodTimelinePoint + 1,
                                    periodTimelinePoint + 1, false, true);
                                channels = new ChannelSet(ElementKind.Script, (short)(tmp.GetDepth() - 1),
                                    ElementKind.Stop, 0, ElementKind.Frame, 0, ElementKind.Action,
                                    (short)(periodTimelinePoint + 1));
                                tmp.SetPreviousNode(channels);
                                break;
                            }
                            tmp.GetLeadingItems().AddEventListener(tmp.GetDepth() - 1,
                                periodTimelinePoint, periodTimelinePoint,
                                false, true);
                            channels = new ChannelSet(ElementKind.Script, (short)(tmp.GetDepth() - 1),
                                ElementKind.Stop, 0, ElementKind.Frame, 0, ElementKind.Action,
                                (short)periodTimelinePoint);
                            tmp.SetPreviousNode(channels);
                            break;
                        }
                    }
                }
                // Group-end frames are marked and get code 0. flag is reset so the next frame
                // opens a new group.
                if (duplicate)
                {
                    tmp.SetIsMarked(true);
                    tmp.SetCode(0);
                    flag = false;
                }
                // Each animation whose start and end, both inclusive, contain this frame number
                // applies its timing to the frame, in list order. Overlapping animations all write
                // into the same frame.
                foreach (TimelineAnimation effectInvoker in effectInvokers)
                {
                    if (effectInvoker.GetStartFrameIndex() <= tmp.GetDepth() &&
                        effectInvoker.EndFrameIndex >= tmp.GetDepth())
                    {
                        effectInvoker.ApplyTiming(tmp);
                    }
                }
                // Frames are appended in order of frame number.
                frames.Add(tmp);
            }
        }

        /// <summary>
        /// Returns the builder's own list rather than a copy.
        /// </summary>
        internal List<ChainNode> GetFrames()
        {
            return frames;
        }

        #endregion

        #region 辅助函数

        /// <summary>
        ///     检测效果是否能按其自身时长转换（其他效果按固定帧数处理）
        /// </summary>
        internal static bool IsSupportedEffect(Microsoft.Office.Interop.PowerPoint.MsoAnimEffect e)
        {
            // Effects listed here get a speed-based length in ProcFrames. Any other type, such as
            // Lighten, gets a fixed 2 frames plus its delay, and a failed type read counts the
            // same way.
            switch (e)
            {
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCustom:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAppear:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFly:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBlinds:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBox:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCheckerboard:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCircle:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCrawl:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDiamond:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDissolve:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFade:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFlashOnce:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPeek:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPlus:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectRandomBars:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSpiral:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSplit:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectStretch:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectStrips:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSwivel:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWedge:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWheel:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWipe:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectZoom:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBoomerang:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectBounce:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCredits:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectEaseIn:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFloat:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectGrowAndTurn:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectLightSpeed:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPinwheel:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectRiseUp:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectThinLine:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectAscend:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectCenterRevolve:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFadedSwivel:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDescend:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSling:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSpinner:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectStretchy:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectZip:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectArcUp:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFadedZoom:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectGlide:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectExpand:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFold:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectGrowShrink:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectSpin:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectTransparency:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDarken:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFlashBulb:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectTeeter:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectVerticalGrow:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCircle:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathRightTriangle:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDiamond:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHexagon:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath5PointStar:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCrescentMoon:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSquare:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTrapezoid:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHeart:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathOctagon:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath6PointStar:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathFootball:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathEqualTriangle:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathParallelogram:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPentagon:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath4PointStar:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPath8PointStar:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTeardrop:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPointyStar:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvedSquare:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvedX:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathVerticalFigure8:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvyStar:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathLoopdeLoop:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBuzzsaw:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHorizontalFigure8:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPeanut:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathFigure8Four:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathNeutron:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSwoosh:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBean:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathPlus:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathInvertedTriangle:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathInvertedSquare:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathLeft:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcDown:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathZigzag:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSCurve2:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSineWave:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBounceLeft:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDown:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnUp:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcUp:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathHeartbeat:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSpiralRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathWave:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvyLeft:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDiagonalDownRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnDown:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcLeft:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathFunnel:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSpring:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathBounceRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSpiralLeft:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDiagonalUpRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathTurnUpRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathArcRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathSCurve1:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathDecayingWave:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathCurvyRight:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathStairsDown:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathUp:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPathRight:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        ///     根据方向选择用于替代的效果
        /// </summary>
        internal static Microsoft.Office.Interop.PowerPoint.MsoAnimEffect ResolveFadeEffect(
            Microsoft.Office.Interop.PowerPoint.MsoAnimEffect e,
            Microsoft.Office.Core.MsoTriState direction)
        {
            // Maps an effect to a replacement according to a tri-state. Dissolve and Wheel become
            // Wipe when direction is msoTrue and Plus for any other value, msoCTrue included.
            // Every other effect becomes Wipe or Fade by the same test.
            switch (e)
            {
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectDissolve:
                case Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWheel:
                    if (direction != Microsoft.Office.Core.MsoTriState.msoTrue)
                        return Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectPlus;
                    return Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWipe;

                default:
                    if (direction != Microsoft.Office.Core.MsoTriState.msoTrue)
                        return Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectFade;
                    return Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectWipe;
            }
        }

        /// <summary>
        ///     获取各子效果起始帧数的queue
        /// </summary>
        public Queue<int> GetFrameQueue()
        {
            // Produces each animation's start frame plus one, in the order of Animations, so a
            // repeated effect contributes one entry per repeat. Animations is set by the
            // constructor, so this can be called right after construction.
            Queue<int> frameQueue = new Queue<int>();
            foreach (TimelineAnimation timeEffectEntry in Animations)
            {
                frameQueue.Enqueue(timeEffectEntry.GetStartFrameIndex() + 1);
            }
            return frameQueue;
        }

        #endregion
    }
}
