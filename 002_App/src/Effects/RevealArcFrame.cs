/*
 * Builds one frame of a timeline animation each time ApplyTiming runs. It clones the slide's shape
 * frame and creates a mask frame one depth below that clone. It then fills the mask with geometry
 * whose size depends on how far the current frame is from the start. On the first preview frame it
 * also pushes an extra clone into the timing's children. The mask is either four rotated,
 * oversized rectangles anchored on points sliding along the top and bottom edges, or a centred
 * diamond, depending on the direction kind and the enabled flag.
 */
namespace Effects
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using JSgOr1t5ergTLo1b61R;
    using LqnXFR2oGF9O3AiCosh;
    using NikwX8UyHcmooiNTV0I;
    using PowerPointAnimation;
    using Presentation.Animation;
    using Presentation.Animation.Timeline;
    using Tree.Core;
    using xWWnIcXKqGM271hEwkL;
    using ZDlyGFHDLIyIC3Mnub4;
    using Zix6hlXqDPEU6kUkrKU;

    /// <summary>
    /// Per-frame timing logic lives entirely in ApplyTiming; the constructor only forwards its
    /// arguments to the base.
    /// </summary>
    sealed class RevealArcFrame: TimelineAnimation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal RevealArcFrame(ShapeAnimation animation, ShapeFrame shapeFrame, ushort depth, ChainNode node, int startFrame, int endFrame, AnimationTimelineBuilder builder, bool flag) : base(animation, shapeFrame, depth, node, startFrame, endFrame, builder, flag)
        {
            // The animation is passed to the base constructor and also kept in Animation.
            this.Animation = animation;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyTiming(ChainNode e)
        {
            // Base timing runs first, so the frame indices and flags read below reflect this call.
            base.ApplyTiming(e);
            // On the very first frame of an enabled preview, a plain clone at the slide's depth is
            // added to the timing's children, and the slide index is recorded as pending on e.
            if (this.GetStartFrameIndex() == this.GetTimingFrames() && this.GetIsEnabled() && this.GetIsPreview())
            {
                ShapeFrame source = this.GetSlide().Clone() as ShapeFrame;
                if (source != null)
                {
                    source.SetDepth(this.GetSlideIndex());
                }
                e.GetPendingValues().Add(this.GetSlideIndex());
                this.GetTiming().GetChildren().Add(source);
            }
            // Zero at the start frame, growing by one per frame; drives both the first-frame flag
            // and the step.
            int frameOffset = this.GetTimingFrames() - this.GetStartFrameIndex();
            ShapeFrame frame = this.GetSlide().Clone() as ShapeFrame;
            if (frame != null)
            {
                frame.SetDepth(this.GetSlideIndex());
                frame.SetIsCopy(true);
            }
            // The mask sits at depth slideIndex-1, and its geometry targets go further down at
            // slideIndex-2 to slideIndex-5.
            ShapeFrame mask = new ShapeFrame(this.GetEasing().GetTimeline(), true);
            mask.SetDepth((ushort) (this.GetSlideIndex() - 1));
            mask.AcYYTuLfT(this.GetSlideIndex());
            // When the preview branch above added an extra clone at offset 0, the frame marked
            // first moves to offset 1; otherwise the clone at offset 0 is the first.
            if ((frameOffset == 1 && this.GetIsEnabled() && this.GetIsPreview()) || (frameOffset == 0 && ((this.GetStartFrameIndex() != this.GetTimingFrames()) || !this.GetIsEnabled() || !this.GetIsPreview())))
            {
                if (frame != null)
                {
                    frame.SetIsFirst(true);
                }
            }
            // Enabled runs the step backwards. With Duration 11 and offset 3, enabled gives 10-3 =
            // 7, while disabled gives 3. Step therefore ranges from 0 to Duration-1.
            int step = this.GetIsEnabled() ? ((this.Duration - 1) - frameOffset) : frameOffset;
            // Rectangle mode applies to ZoomIn when disabled and ZoomIn_2 when enabled; every
            // other combination uses the diamond.
            if ((!this.GetIsEnabled() && this.GetDirectionKind() == AnimationDirectionKind.ZoomIn) || (this.GetIsEnabled() && this.GetDirectionKind() == AnimationDirectionKind.ZoomIn_2))
            {
                Rectangle bounds1 = frame.pgCjlOVaU().MA5AoGJ5Q();
                // point1 slides from the right edge (step 0) to the left edge (step Duration-1)
                // along the top. With Width 200, Duration 11 and step 5, it lands at Left+200-100
                // = Left+100. rect1 spans four widths to its right and four heights above.
                Point point1 = new Point(bounds1.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width - ((frame.pgCjlOVaU().MA5AoGJ5Q().Width * step) / (this.Duration - 1))), frame.pgCjlOVaU().MA5AoGJ5Q().Top);
                Rectangle rect1 = new Rectangle(point1.X, point1.Y - (4 * frame.pgCjlOVaU().MA5AoGJ5Q().Height), 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Width, 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Height);
                GeometryBuilder path1 = new GeometryBuilder(rect1);
                path1.TP2asknW9(rect1);
                Rectangle bounds2 = frame.pgCjlOVaU().MA5AoGJ5Q();
                Point point2 = new Point(bounds2.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width - ((frame.pgCjlOVaU().MA5AoGJ5Q().Width * step) / (this.Duration - 1))), frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height);
                // rect2 starts at point1.X, which equals point2.X, and hangs four heights below
                // the bottom edge.
                Rectangle rect2 = new Rectangle(point1.X, frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height, 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Width, 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Height);
                GeometryBuilder path2 = new GeometryBuilder(rect2);
                path2.TP2asknW9(rect2);
                Rectangle bounds3 = frame.pgCjlOVaU().MA5AoGJ5Q();
                // point3 and point4 move the other way, from the left edge at step 0 to the right
                // edge at the last step. Their rectangles extend four widths to the left, below
                // and above the frame.
                Point point3 = new Point(bounds3.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width * step) / (this.Duration - 1), frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height);
                Rectangle rect3 = new Rectangle(point3.X - (4 * frame.pgCjlOVaU().MA5AoGJ5Q().Width), frame.pgCjlOVaU().MA5AoGJ5Q().Top + frame.pgCjlOVaU().MA5AoGJ5Q().Height, 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Width, 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Height);
                GeometryBuilder path3 = new GeometryBuilder(rect3);
                path3.TP2asknW9(rect3);
                Rectangle bounds4 = frame.pgCjlOVaU().MA5AoGJ5Q();
                Point point4 = new Point(bounds4.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width * step) / (this.Duration - 1), frame.pgCjlOVaU().MA5AoGJ5Q().Top);
                Rectangle rect4 = new Rectangle(point4.X - (4 * frame.pgCjlOVaU().MA5AoGJ5Q().Width), frame.pgCjlOVaU().MA5AoGJ5Q().Top - (4 * frame.pgCjlOVaU().MA5AoGJ5Q().Height), 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Width, 4 * frame.pgCjlOVaU().MA5AoGJ5Q().Height);
                GeometryBuilder path4 = new GeometryBuilder(rect4);
                path4.TP2asknW9(rect4);
                // All four targets share the timing's owner and take the geometry built from their
                // rectangle, each one depth lower than the previous.
                AnimationTarget target1 = new AnimationTarget(this.GetTiming().GetOwner(), path1.IblHuUQNI(), true);
                target1.SetDepth((ushort) (this.GetSlideIndex() - 2));
                AnimationTarget target2 = new AnimationTarget(this.GetTiming().GetOwner(), path2.IblHuUQNI(), true);
                target2.SetDepth((ushort) (this.GetSlideIndex() - 3));
                AnimationTarget target3 = new AnimationTarget(this.GetTiming().GetOwner(), path3.IblHuUQNI(), true);
                target3.SetDepth((ushort) (this.GetSlideIndex() - 4));
                AnimationTarget target4 = new AnimationTarget(this.GetTiming().GetOwner(), path4.IblHuUQNI(), true);
                target4.SetDepth((ushort) (this.GetSlideIndex() - 5));
                // Translating to the anchor, rotating and translating back turns each rectangle
                // about its own anchor point rather than the origin.
                TransformMatrix transform1 = new TransformMatrix(1, 1);
                transform1.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(point1.X), NumericHelper.J5Nf4iR7q(point1.Y));
                // The angle comes from atan((H/2)/(W/2)), with both halves taken by integer
                // division first. For a 200x100 frame that is atan(50/100), about 26.57 degrees
                // before mjd0efsND is applied.
                transform1.Rotate(transform1.mjd0efsND(Math.Atan(((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) / ((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)))));
                transform1.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(-point1.X), NumericHelper.J5Nf4iR7q(-point1.Y));
                target1.E5Kryth5gw(transform1);
                TransformMatrix transform2 = new TransformMatrix(1, 1);
                transform2.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(point2.X), NumericHelper.J5Nf4iR7q(point2.Y));
                // The bottom-left and top-right rectangles use 360 minus the angle, mirroring the
                // tilt of the other pair.
                transform2.Rotate(360.0 - transform2.mjd0efsND(Math.Atan(((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) / ((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)))));
                transform2.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(-point2.X), NumericHelper.J5Nf4iR7q(-point2.Y));
                target2.E5Kryth5gw(transform2);
                TransformMatrix transform3 = new TransformMatrix(1, 1);
                transform3.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(point3.X), NumericHelper.J5Nf4iR7q(point3.Y));
                transform3.Rotate(transform3.mjd0efsND(Math.Atan(((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) / ((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)))));
                transform3.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(-point3.X), NumericHelper.J5Nf4iR7q(-point3.Y));
                target3.E5Kryth5gw(transform3);
                TransformMatrix transform4 = new TransformMatrix(1, 1);
                transform4.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(point4.X), NumericHelper.J5Nf4iR7q(point4.Y));
                transform4.Rotate(360.0 - transform4.mjd0efsND(Math.Atan(((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) / ((double) (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)))));
                transform4.PDQr6mWuZ(NumericHelper.J5Nf4iR7q(-point4.X), NumericHelper.J5Nf4iR7q(-point4.Y));
                target4.E5Kryth5gw(transform4);
                // All four rotated rectangles join the mask's target list.
                mask.adh().Add(target1);
                mask.adh().Add(target2);
                mask.adh().Add(target3);
                mask.adh().Add(target4);
            }
            else
            {
                // Five points, with the last repeating the first so the diamond outline closes on
                // its top vertex.
                Point[] pointArray = new Point[5];
                // Because 2.1 exceeds 2, the diamond covers the whole frame by the last step. Each
                // half-diagonal is then at least 2.1 times the half-size, so a corner sums to
                // about 1/2.1 + 1/2.1 ≈ 0.95 < 1.
                double factor = 2.1;
                Rectangle bounds1 = frame.pgCjlOVaU().MA5AoGJ5Q();
                // Each vertex offset is (int)(2.1 * (((size*(step+1))/2)/(Duration-1))), with
                // integer divisions. For Height 100, step 4 and Duration 11, that is (500/2)/10 =
                // 25, times 2.1 is 52.5, truncated to 52 above the centre.
                pointArray[0] = new Point(NumericHelper.J5Nf4iR7q(bounds1.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)), NumericHelper.J5Nf4iR7q((frame.pgCjlOVaU().MA5AoGJ5Q().Top + (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) - ((int) (factor * (((frame.pgCjlOVaU().MA5AoGJ5Q().Height * (step + 1)) / 2) / (this.Duration - 1))))));
                Rectangle bounds2 = frame.pgCjlOVaU().MA5AoGJ5Q();
                pointArray[1] = new Point(NumericHelper.J5Nf4iR7q((bounds2.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)) + ((int) (factor * (((frame.pgCjlOVaU().MA5AoGJ5Q().Width * (step + 1)) / 2) / (this.Duration - 1))))), NumericHelper.J5Nf4iR7q(frame.pgCjlOVaU().MA5AoGJ5Q().Top + (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)));
                Rectangle bounds3 = frame.pgCjlOVaU().MA5AoGJ5Q();
                pointArray[2] = new Point(NumericHelper.J5Nf4iR7q(bounds3.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)), NumericHelper.J5Nf4iR7q((frame.pgCjlOVaU().MA5AoGJ5Q().Top + (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) + ((int) (factor * (((frame.pgCjlOVaU().MA5AoGJ5Q().Height * (step + 1)) / 2) / (this.Duration - 1))))));
                Rectangle bounds4 = frame.pgCjlOVaU().MA5AoGJ5Q();
                pointArray[3] = new Point(NumericHelper.J5Nf4iR7q((bounds4.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)) - ((int) (factor * (((frame.pgCjlOVaU().MA5AoGJ5Q().Width * (step + 1)) / 2) / (this.Duration - 1))))), NumericHelper.J5Nf4iR7q(frame.pgCjlOVaU().MA5AoGJ5Q().Top + (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)));
                Rectangle bounds5 = frame.pgCjlOVaU().MA5AoGJ5Q();
                pointArray[4] = new Point(NumericHelper.J5Nf4iR7q(bounds5.Left + (frame.pgCjlOVaU().MA5AoGJ5Q().Width / 2)), NumericHelper.J5Nf4iR7q((frame.pgCjlOVaU().MA5AoGJ5Q().Top + (frame.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) - ((int) (factor * (((frame.pgCjlOVaU().MA5AoGJ5Q().Height * (step + 1)) / 2) / (this.Duration - 1))))));
                Rectangle bounds6 = frame.pgCjlOVaU().MA5AoGJ5Q();
                Rectangle area = new Rectangle(bounds6.Left, bounds6.Top, frame.pgCjlOVaU().MA5AoGJ5Q().Width, frame.pgCjlOVaU().MA5AoGJ5Q().Height);
                GeometryBuilder shape = new GeometryBuilder(area);
                // The point list is applied to a builder whose area is the frame's own rectangle,
                // and the result becomes the single mask target.
                shape.HfpTHFiaT(pointArray);
                AnimationTarget target = new AnimationTarget(this.GetTiming().GetOwner(), shape.IblHuUQNI(), true);
                target.SetDepth((ushort) (this.GetSlideIndex() - 2));
                mask.adh().Add(target);
            }
            // At the end frame the clone is flagged through ZrggHF33y.
            if ((this.GetTimingFrames() == this.EndFrameIndex) && (frame != null))
            {
                frame.ZrggHF33y(true);
            }
            // The mask is added to e before the frame clone.
            e.GetChildren().Add(mask);
            // Before the end frame the clone is always added. At the end frame it is added only
            // when not enabled, so an enabled animation ends with just the mask.
            if (this.GetTimingFrames() < this.EndFrameIndex)
            {
                e.GetChildren().Add(frame);
            }
            else if ((this.GetTimingFrames() == this.EndFrameIndex) && !this.GetIsEnabled())
            {
                e.GetChildren().Add(frame);
            }
        }
    }
}
