/*
 * Builds one frame of a wheel-style entry animation for a shape, drawing a set of growing spoke
 * segments over a clone of that shape. ApplyTiming first lets the base class run, may add a
 * placeholder clone on the very first preview frame, and then turns the number of frames elapsed
 * since the start into edge points. The PowerPoint entry effect (8, 4, 3, 2 or 1 spokes, or a
 * fallback) decides which points are used. Each pair of points goes through CreateSpokeMask
 * together with the shape's center, and the result is added to a new ShapeFrame with a depth one
 * lower than the previous segment. The frame's position against EndFrameIndex then decides whether
 * the clone itself is added to the container.
 */
using JSgOr1t5ergTLo1b61R;
using Microsoft.Office.Interop.PowerPoint;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using System.Drawing;
using Tree.Core;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace App.Animation
{
    /// <summary>
    /// Wheel类进入动效。
    /// </summary>
    internal sealed class WheelWipeEffect : TimelineAnimation
    {
        /// <summary>
        /// Passes every argument to the base TimelineAnimation unchanged; the only extra work is
        /// keeping the ShapeAnimation so ApplyTiming can read its entry effect.
        /// </summary>
        internal WheelWipeEffect(ShapeAnimation shapeAnimation, ShapeFrame shape, ushort depth, ChainNode parent, int startFrame, int endFrame, AnimationTimelineBuilder builder, bool enabled) : base(shapeAnimation, shape, depth, parent, startFrame, endFrame, builder, enabled)
        {
            // ApplyTiming reads GetEntryEffect from this value to choose the spoke layout.
            Animation = shapeAnimation;
        }

        /// <summary>
        /// 生成动效帧。
        /// </summary>
        /// <param name="container">动画帧容器。</param>
        public override void ApplyTiming(ChainNode container)
        {
            // Runs the base timing logic first, so anything it adds to the container comes before
            // the frames added below.
            base.ApplyTiming(container);

            // Runs only on the animation's first frame (start index equals the current timing
            // frame), and only when the effect is enabled and in preview mode.
            if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
            {
                // This clone stays at the slide's own depth and goes into the timing's children,
                // not the container; its depth is also recorded in the container's pending values.
                ShapeFrame toPlaceHolder = GetSlide().Clone() as ShapeFrame;
                toPlaceHolder?.SetDepth(GetSlideIndex());
                container.GetPendingValues().Add(GetSlideIndex());

                GetTiming().GetChildren().Add(toPlaceHolder);
            }

            // Frames elapsed since the animation started; 0 on the start frame. Every spoke length
            // below is proportional to this value or to an offset taken from it.
            int displayFrameIndex = GetTimingFrames() - GetStartFrameIndex();
            // The clone is flagged as a copy. It is what the spoke segments reveal, and it is
            // added to the container at the end of this method depending on the frame.
            ShapeFrame animeshape = GetSlide().Clone() as ShapeFrame;
            animeshape?.SetDepth(GetSlideIndex());
            animeshape?.SetIsCopy(true);

            // Holds all spoke segments for this frame. It sits one depth below the clone's slide
            // index and gets the slide index through AcYYTuLfT.
            ShapeFrame animeshape_clip = new ShapeFrame(GetEasing().GetTimeline(), true);
            animeshape_clip.SetDepth((ushort)(GetSlideIndex() - 1));
            animeshape_clip.AcYYTuLfT(GetSlideIndex());

            //注：判断条件有点冗余
            if ((displayFrameIndex == 1 && GetIsEnabled() && GetIsPreview()) || (displayFrameIndex == 0 && (GetStartFrameIndex() != GetTimingFrames() || !GetIsEnabled() || !GetIsPreview())))
            {
                // A displayFrameIndex of 0 means the start index equals the timing frame. So the
                // second clause can only hold when the effect is not both enabled and in preview.
                // In preview the first marked frame is 1, because frame 0 there carries the
                // placeholder; otherwise it is frame 0.
                animeshape?.SetIsFirst(true);
            }

            // Each offset below is displayFrameIndex minus a fraction of (Duration - 1), using
            // integer division. With Duration 21: halfangle = frame - 10, quarterangle = frame - 5
            // and triplequarterangle = frame - 15. The named branches use an offset only after its
            // threshold is passed, so there it is zero or positive.
            int angle = displayFrameIndex;
            int halfangle = displayFrameIndex - (Duration - 1) / 2;
            int quarterangle = displayFrameIndex - (Duration - 1) / 4;
            int triplequarterangle = displayFrameIndex - (Duration - 1) * 3 / 4;

            // Eighth offsets with Duration 21: (Duration - 1) / 8 = 2, * 3 / 8 = 7, * 5 / 8 = 12,
            // * 7 / 8 = 17. Multiplication happens before division, so 60 / 8 truncates to 7.
            int halfquarterangle = displayFrameIndex - (Duration - 1) / 8;
            int halftriplequarterangle = displayFrameIndex - (Duration - 1) * 3 / 8;
            int halftriple2quarterangle = displayFrameIndex - (Duration - 1) * 5 / 8;
            int halftriple3quarterangle = displayFrameIndex - (Duration - 1) * 7 / 8;

            // Fifth and sixth offsets used only by the three-spoke layout. With Duration 21 the
            // thresholds are 8 (two fifths), 12 (three fifths) and 3 (one sixth).
            int threeangle_beginPoint = displayFrameIndex - (Duration - 1) * 2 / 5;

            int threeangle2 = displayFrameIndex - (Duration - 1) * 3 / 5;

            int hexangle = displayFrameIndex - (Duration - 1) / 6;

            // Every spoke segment is built around this center of the shape's bounds, computed with
            // integer halves (Left 100, Width 401 gives X 300).
            Point center = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);

            // Each CreateSpokeMask call subtracts this from the slide index and the value is then
            // incremented. So the first segment gets slide index + 2800, the next + 2799, and so
            // on: each new segment sits one depth lower.
            int yPosition = -2800;
            // Scale on the sweep speed. At the last frame a segment has moved adjust * Width / 2
            // along its edge, so 1.1 overshoots a half edge by 10 percent. Each branch resets it.
            float adjust = 1.1f;

            if (Animation.GetEntryEffect() == PpEntryEffect.ppEffectWheel8Spokes)
            {
                // All eight segments grow from frame 0, each along one half edge. With Width 400
                // and Duration 21, frame 10 gives an X offset of 10 * 1.1 * 400 / 2 / 20 = 110,
                // and frame 20 gives 220, just past the 200 half width.
                Point buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + displayFrameIndex * adjust * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));

                topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 + adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));

                // Points on the right edge are placed at Left + Width + 2, two units outside the
                // bounds, and the vertical end grows downward by the same half-height formula.
                topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));

                topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 + adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));

                // The bottom-edge segments run leftward: the end X is decreased by the scaled
                // offset, starting from the right corner or from the bottom middle.
                topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width - adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));

                topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 - adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));

                // The left-edge segments run upward from the bottom-left corner and from the left
                // middle, decreasing Y.
                topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height - adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));

                topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 - adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
            }
            else if (Animation.GetEntryEffect() == PpEntryEffect.ppEffectWheel4Spokes)
            {
                // With 2.2 a segment covers 2.2 / 2 = 1.1 half edges in half the duration.
                // Duration 21: frame 10 moves the top-middle point to Left + 0.5W + 0.55W, just
                // beyond the corner.
                adjust = 2.2f;
                // Corner-based segments appear only in the second half. They grow from halfangle,
                // which is 1 at the first qualifying frame, so each quadrant sweeps from the edge
                // middle to the corner and then on from the corner.
                if (displayFrameIndex > (Duration - 1) / 2)
                {
                    Point buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + halfangle * adjust * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }

                // The four edge-middle segments (top, right, bottom, left) grow from frame 0 using
                // the full displayFrameIndex, here named angle.
                Point buttomleftpoint2 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                Point toprightpoint2 = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 + adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint2, toprightpoint2, yPosition++));

                if (displayFrameIndex > (Duration - 1) / 2)
                {
                    // Second-half segment from the top-right corner going down the right edge,
                    // matching the top-middle segment that has by now passed that corner.
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                Point buttomleftpoint3 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                Point toprightpoint3 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 + adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint3, toprightpoint3, yPosition++));

                if (displayFrameIndex > (Duration - 1) / 2)
                {
                    // Second-half segment from the bottom-right corner running left along the
                    // bottom edge.
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width - adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                Point buttomleftpoint4 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                Point toprightpoint4 = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 - adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint4, toprightpoint4, yPosition++));

                if (displayFrameIndex > (Duration - 1) / 2)
                {
                    // Second-half segment from the bottom-left corner running up the left edge.
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height - adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                Point buttomleftpoint5 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                Point toprightpoint5 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 - adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint5, toprightpoint5, yPosition++));
            }
            else if (Animation.GetEntryEffect() == PpEntryEffect.ppEffectWheel3Spokes)
            {
                // The three-spoke layout changes adjust between segments, and each segment uses
                // whatever value is current when its point is computed.
                adjust = 2.6f;
                if (displayFrameIndex >= (Duration - 1) * 3 / 5)
                {
                    // Once this branch runs, adjust stays 3.5 for the top-middle segment below, so
                    // that segment speeds up from the three-fifths frame onward.
                    adjust = 3.5f;
                    Point buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    // Grows from the top-left corner using threeangle2, which is 0 on the first
                    // qualifying frame (12 when Duration is 21).
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + threeangle2 * adjust * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }

                Point buttomleftpoint2 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                Point toprightpoint2 = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 + adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                // The end X is clamped at two units past the right edge. Even at 2.6, frame 11 of
                // Duration 21 gives 0.5W + 2.6 * 11 * W / 40 ≈ 1.2W.
                if (toprightpoint2.X >= animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2) 
                {
                    toprightpoint2.X = animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2;
                }
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint2, toprightpoint2, yPosition++));

                if (displayFrameIndex >= (Duration - 1) * 2 / 5)
                {
                    // Right-edge segment from the top corner, scaled to three quarters of the
                    // height. Duration 21, frame 20: 2.3 * 12 * 0.75H / 20 ≈ 1.035H below Top.
                    adjust = 2.3f;
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + adjust * threeangle_beginPoint * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height * 3 / 4 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // Segment from three quarters down the right edge, where Height * 3 / 4 truncates
                // (Height 101 gives 75). With adjust 8 it grows by frame * H / 10 when Duration is
                // 21, so by frame 3 it is past the bottom.
                adjust = 8f;
                Point buttomleftpoint3 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height * 3 / 4);
                Point toprightpoint3 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height * 3 / 4 + adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)4 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint3, toprightpoint3, yPosition++));

                // This 2.1 is used both by the bottom-edge segment and by the left-edge segment
                // that follows it.
                adjust = 2.1f;
                // With Duration 21 the bottom segment starts at frame 3. Its end moves left from
                // the right edge by 2.1 * hexangle * W / 20, with no half-width divisor here.
                if (displayFrameIndex >= (Duration - 1) / 6)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width - adjust * hexangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // Left-edge segment rising from three quarters of the height. It is always added
                // and grows by 2.1 * frame * 0.75H / (Duration - 1).
                Point topmiddlepoint4 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height * 3 / 4);
                Point toprightpoint4 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height * 3 / 4 - adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height * 3 / (float)4 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint4, toprightpoint4, yPosition++));
            }
            else if (Animation.GetEntryEffect() == PpEntryEffect.ppEffectWheel2Spokes)
            {
                // Each of the two spokes walks half the perimeter in four quarter-duration steps.
                // With Duration 21 a step is 5 frames, and 4.4 * 5 * W / 2 / 20 = 0.55W, a little
                // over a half edge.
                adjust = 4.4f;
                // Last quarter: segment from the top-left corner moving right, completing the
                // spoke that started at the bottom middle.
                if (displayFrameIndex > (Duration - 1) * 3 / 4)
                {
                    Point buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + triplequarterangle * adjust * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }

                // First spoke starts at the top middle and grows right from frame 0.
                Point buttomleftpoint2 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                Point toprightpoint2 = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 + adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint2, toprightpoint2, yPosition++));

                // Second quarter: right edge from the top corner downward, continuing the top
                // spoke.
                if (displayFrameIndex > (Duration - 1) / 4)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + adjust * quarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // Third quarter: right edge from the middle downward.
                if (displayFrameIndex > (Duration - 1) / 2)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 + adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // Last quarter: bottom edge from the right corner leftward, which ends the spoke
                // that began at the top.
                if (displayFrameIndex > (Duration - 1) * 3 / 4)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width - adjust * triplequarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // Second spoke starts at the bottom middle and grows left from frame 0, mirroring
                // the top spoke.
                Point topmiddlepoint2 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                Point toprightpoint2b = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 - adjust * displayFrameIndex * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint2, toprightpoint2b, yPosition++));

                // Second quarter: left edge from the bottom corner upward.
                if (displayFrameIndex > (Duration - 1) / 4)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height - adjust * quarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // Third quarter: left edge from the middle upward.
                if (displayFrameIndex > (Duration - 1) / 2)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 - adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }
            }
            else if (Animation.GetEntryEffect() == PpEntryEffect.ppEffectWheel1Spoke)
            {
                // A single spoke walks the whole perimeter clockwise in eight steps. With Duration
                // 17 a step is 2 frames, and 8.8 * 2 * W / 2 / 16 = 0.55W.
                adjust = 8.8f;
                // Final eighth: top edge from the left corner, which closes the loop.
                if (displayFrameIndex > (Duration - 1) * 7 / 8)
                {
                    Point buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + halftriple3quarterangle * adjust * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }

                // The spoke starts at the top middle and grows right from frame 0.
                Point buttomleftpoint2 = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                Point toprightpoint2 = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 + adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint2, toprightpoint2, yPosition++));

                // From the second eighth: right edge downward from the top corner.
                if (displayFrameIndex > (Duration - 1) / 8)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + adjust * halfquarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // From the third eighth: right edge from five units below the middle, growing
                // downward.
                if (displayFrameIndex > (Duration - 1) / 4)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 + 5);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 + adjust * quarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // From the fourth eighth: bottom edge from the right corner, starting five units
                // lower than the other bottom points.
                if (displayFrameIndex > (Duration - 1) * 3 / 8)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2 + 5);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width - adjust * halftriplequarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // From the fifth eighth: bottom edge from the middle going left.
                if (displayFrameIndex > (Duration - 1) / 2)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 - adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // From the sixth eighth: left edge upward from the bottom corner, with the start
                // point five units left of the bounds.
                if (displayFrameIndex > (Duration - 1) * 5 / 8)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left - 5, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height - adjust * halftriple2quarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }

                // From the seventh eighth: left edge upward from the middle.
                if (displayFrameIndex > (Duration - 1) * 3 / 4)
                {
                    Point topmiddlepoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                    Point toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 - adjust * triplequarterangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, topmiddlepoint, toprightpoint, yPosition++));
                }
            }
            else
            {
                // Fallback layout for any other entry effect. Four segments using halfangle are
                // always added; the four using angle are added only while displayFrameIndex is
                // below (Duration - 1) / 2.
                adjust = 2.2f;
                Point buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                // halfangle is negative in the first half. Duration 21, frame 0: X = Left - 10 *
                // 2.2 * W / 40 = Left - 0.55W.
                Point toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + halfangle * adjust * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));

                buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 + adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                // Strict less-than: with Duration 21 these segments appear on frames 0 to 9 only.
                if (displayFrameIndex < (Duration - 1) / 2)
                {
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }

                buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));

                buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width + 2, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 + adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                if (displayFrameIndex < (Duration - 1) / 2)
                {
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }

                buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width - adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));

                buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                toprightpoint = new Point((int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left + animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / 2 - adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)2 / ((Duration - 1))), animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height + 2);
                if (displayFrameIndex < (Duration - 1) / 2)
                {
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }

                buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height - adjust * halfangle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));

                buttomleftpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, animeshape.pgCjlOVaU().MA5AoGJ5Q().Top);
                toprightpoint = new Point(animeshape.pgCjlOVaU().MA5AoGJ5Q().Left, (int)(animeshape.pgCjlOVaU().MA5AoGJ5Q().Top + animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / 2 - adjust * angle * animeshape.pgCjlOVaU().MA5AoGJ5Q().Height / (float)2 / ((Duration - 1))));
                if (displayFrameIndex < (Duration - 1) / 2)
                {
                    animeshape_clip.adh().Add(CreateSpokeMask(animeshape, center, buttomleftpoint, toprightpoint, yPosition++));
                }
            }

            // On the end frame the clone gets ZrggHF33y(true) before it may be added below.
            if (GetTimingFrames() == EndFrameIndex && animeshape != null)
            {
                animeshape.ZrggHF33y(true);
            }

            // The spoke frame is added on every call, and before the clone, so it precedes the
            // clone in the container's children.
            container.GetChildren().Add(animeshape_clip);

            // The clone is added on every frame before EndFrameIndex. On the end frame it is added
            // only when the effect is disabled, and after the end frame it is never added.
            if (GetTimingFrames() < EndFrameIndex)
            {
                container.GetChildren().Add(animeshape);
            }
            else if (GetTimingFrames() == EndFrameIndex && !GetIsEnabled())
            {
                container.GetChildren().Add(animeshape);
            }
        }

        /// <summary>
        /// Builds one spoke segment: geometry on the shape's bounds from the center and the two
        /// edge points. Its depth is the slide index minus depthOffset, so with the negative
        /// offsets used above it lands thousands of levels above the slide.
        /// </summary>
        private AnimationTarget CreateSpokeMask(ShapeFrame shape, Point center, Point start, Point end, int depthOffset)
        {
            // The geometry rectangle copies the shape's Left, Top, Width and Height unchanged, so
            // the points passed in are in the same coordinate space.
            Rectangle rect = new Rectangle(shape.pgCjlOVaU().MA5AoGJ5Q().Left, shape.pgCjlOVaU().MA5AoGJ5Q().Top, shape.pgCjlOVaU().MA5AoGJ5Q().Width, shape.pgCjlOVaU().MA5AoGJ5Q().Height);
            GeometryBuilder geometry = new GeometryBuilder(rect);
            geometry.LWh9TpY5C(center, start, end);
            // The target is owned by the timing's owner and takes the geometry from IblHuUQNI
            // after LWh9TpY5C has been given the three points.
            AnimationTarget picture = new AnimationTarget(GetTiming().GetOwner(), geometry.IblHuUQNI(), true);
            // With slide index 5 and depthOffset -2800, the depth is 2805; the next call's offset
            // -2799 gives 2804.
            picture.SetDepth((ushort)(GetSlideIndex() - depthOffset));

            return picture;
        }
    }
}
