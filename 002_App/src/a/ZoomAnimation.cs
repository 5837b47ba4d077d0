/*
 * Builds one frame of a zoom effect: after the base timing is applied, a clone of the slide shape
 * gets a scale-and-translate matrix for the current frame and is added to the writer passed in,
 * except on some end frames. Progress p is (GetTimingFrames() - GetStartFrameIndex() + 1) /
 * Duration, so it is 1/Duration on the start frame and 1 on frame start + Duration - 1.
 * GetDirectionKind() chooses how scale and offsets follow p, and GetIsEnabled() switches four
 * kinds between two scale ranges. Offsets come from the shape's bounds and the stage bounds and
 * are multiplied by 20 before entering the matrix.
 */
using System;
using ImageProcessing;

namespace a
{
    internal sealed class ZoomAnimation : Presentation.Animation.Timeline.TimelineAnimation
    {
        /// <summary>
        /// Forwards every argument to the base constructor and also keeps the shape animation in
        /// Animation.
        /// </summary>
        internal ZoomAnimation(Presentation.Animation.ShapeAnimation pptSlideShowTransition, JSgOr1t5ergTLo1b61R.ShapeFrame elementShape, UInt16 backGroundZidx, Tree.Core.ChainNode teacherWriter, int pageNumber, int frameCount, PowerPointAnimation.AnimationTimelineBuilder backGroundShape, bool isFadeIn)
            : base(pptSlideShowTransition, elementShape, backGroundZidx, teacherWriter, pageNumber, frameCount, backGroundShape, isFadeIn)
        {
            this.Animation = pptSlideShowTransition;
        }

        /// <summary>
        /// The start frame is where GetTimingFrames() equals GetStartFrameIndex(), and the end
        /// frame is where it equals EndFrameIndex; both get extra handling below.
        /// </summary>
        public override void ApplyTiming(Tree.Core.ChainNode swfWriter)
        {
            base.ApplyTiming(swfWriter);

            // 获取变幻之后的对象
            var end_shape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
            // The transformed clone sits at the slide's depth and is flagged as a copy through
            // SetIsCopy.
            end_shape.SetDepth(this.GetSlideIndex());
            end_shape.SetIsCopy(true);

            // 向主时间轴添加背景图
            JSgOr1t5ergTLo1b61R.ShapeFrame fb_shape = null;
            // Only on the start frame of an enabled preview, a second, untransformed clone at the
            // same depth goes into the timing's children, and the slide index is recorded in the
            // writer's pending values.
            if (this.GetTimingFrames() == this.GetStartFrameIndex() && this.GetIsEnabled() && this.GetIsPreview())
            {
                fb_shape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
                fb_shape.SetDepth(this.GetSlideIndex());
                this.GetTiming().GetChildren().Add(fb_shape);
                swfWriter.GetPendingValues().Add((int)this.GetSlideIndex());
            }

            // Marks the transformed clone as first on the start frame, whether or not the
            // animation is enabled or in preview.
            if (this.GetTimingFrames() == this.GetStartFrameIndex())
            {
                end_shape.SetIsFirst(true);
            }

            // Defaults are scale 1, zero offsets and an identity matrix, and they stay in use when
            // the direction matches no case below, since the switch has no default branch.
            Single n_scale = 1f;

            Single x_bias = 0f;
            Single y_bias = 0f;

            Single m_bias = 0;

            Single[,] matrix = new Single[3, 3] { 
                { 1f, 0f, 0f }, 
                { 0f, 1f, 0f }, 
                { 0f, 0f, 1f } 
            };

            NikwX8UyHcmooiNTV0I.AnimationDirectionKind shape_effect = this.GetDirectionKind();

            switch (shape_effect)
            {
                // With D = Duration and k = GetTimingFrames() - GetStartFrameIndex() + 1, enabled
                // gives s = 1 + 2k/D, ending at 3; otherwise s = k/D, growing from 1/D to 1.
                // Example: D = 10 and k = 5 give 2 or 0.5.
                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomIn:
                    {
                        if (this.GetIsEnabled())
                        {
                            n_scale = 1f + 2f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }
                        else
                        {
                            n_scale = 1f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }

                        matrix = new Single[3, 3]
                        {
                            { n_scale, 0f, 0f },
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f }
                        };

                        // This translation keeps the centre of the shape's bounds fixed, because
                        // Left*(1-s) + (Width - Width*s)/2 equals (Left + Width/2)*(1-s); the sum
                        // is then multiplied by 20. Example: Left 100, Width 200 and s 0.5 give
                        // (50 + 50) * 20 = 2000.
                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f;
                        matrix[1, 1] = n_scale;
                        // Same centre-keeping rule on the vertical axis, using Top and Height.
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f;
                        matrix[2, 2] = 1f;
                    }
                    break;

                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomOut:
                    {
                        // Enabled gives s = 1 - k/D, shrinking to 0 on the last frame; otherwise s
                        // = 3 - 2k/D, shrinking from near 3 to 1.
                        if (this.GetIsEnabled())
                        {
                            n_scale = 1f - 1f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }
                        else
                        {
                            n_scale = 3f - 2f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }

                        matrix = new Single[3, 3]
                        {
                            { n_scale, 0f, 0f },
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f }
                        };

                        // Same centre-fixed translation as ZoomIn; only s differs.
                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f;
                        matrix[1, 1] = n_scale;
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f;
                        matrix[2, 2] = 1f;
                    }
                    break;

                // Enabled gives s = 1 + 0.5k/D, ending at 1.5; otherwise s = 0.5 + 0.5k/D, growing
                // from just above 0.5 to 1.
                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomInSlightly:

                    {
                        //变大
                        if (this.GetIsEnabled())
                        {
                            n_scale = 1f + 0.5f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }
                        else
                        {
                            n_scale = 0.5f + 0.5f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }

                        matrix = new Single[3, 3]
                        {
                            { n_scale, 0f, 0f },
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f }
                        };

                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f;
                        matrix[1, 1] = n_scale;
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f;
                        matrix[2, 2] = 1f;
                    }
                    break;

                // Enabled gives s = 1 - 0.5k/D, ending at 0.5; otherwise s = 1.5 - 0.5k/D, ending
                // at 1.
                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomOutSlightly:
                    {
                        if (this.GetIsEnabled())
                        {
                            n_scale = 1f - 0.5f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }
                        else
                        {
                            n_scale = 1.5f - 0.5f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        }

                        matrix = new Single[3, 3]{
                            { n_scale, 0f, 0f },
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f }
                        };

                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f;
                        matrix[1, 1] = n_scale;
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f;
                        matrix[2, 2] = 1f;
                    }
                    break;

                // Ignores GetIsEnabled(): s = 3 - 2k/D falls to 1 while the shape rises from below
                // to its own place.
                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomOutFromScreenBottom:
                    {
                        n_scale = 3f - 2f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        Int32 min_top = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                        Int32 left = end_shape.pgCjlOVaU().MA5AoGJ5Q().Top;

                        // x_bias holds a vertical distance: p times the gap between the shape's
                        // top and the stage height, times 20. Example: stage height 540, top 140
                        // and p 0.25 give 400 * 20 * 0.25 = 2000.
                        x_bias = (Single)(min_top - left) * 20 * ((Single)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (Single)Duration);

                        matrix = new Single[3, 3]
                        {
                            { n_scale, 0f, 0f },
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f }
                        };

                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f;
                        matrix[1, 1] = n_scale;
                        // Adding the full gap (stage height - top) * 20 and subtracting x_bias
                        // leaves gap * 20 * (1 - p), so the downward shift shrinks to 0 at p = 1;
                        // with the numbers above it is 8000 - 2000 = 6000.
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f + (GetEasing().GetPlaybackOptions().GetStageBounds().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Top) * 20 - x_bias;
                        matrix[2, 2] = 1f;
                    }
                    break;

                // Ignores GetIsEnabled(): s = 1 + 2k/D grows to 3 while the shape moves down.
                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomInToScreenBottom:
                    {
                        n_scale = 1f + 2f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);
                        Int32 min_top = GetEasing().GetPlaybackOptions().GetStageBounds().Height;
                        Int32 left = end_shape.pgCjlOVaU().MA5AoGJ5Q().Top;

                        x_bias = (Single)(min_top - left) * 20 * ((Single)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (Single)Duration);

                        matrix = new Single[3, 3]
                        {
                            { n_scale, 0f, 0f },
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f }
                        };

                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f;
                        matrix[1, 1] = n_scale;
                        // Here x_bias is added, so the downward shift grows from near 0 to the
                        // full (stage height - top) * 20 at p = 1.
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f + x_bias;
                        matrix[2, 2] = 1f;
                    }
                    break;

                // Ignores GetIsEnabled(): s = k/D grows to 1 while the centre of the bounds
                // travels from the stage centre to its own place.
                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomInFromScreenCenter:
                    {
                        n_scale = 1f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);

                        // y_bias and m_bias are p times the vertical and horizontal distance from
                        // the centre of the shape's bounds to the centre of the stage, times 20.
                        y_bias = ((Single)GetEasing().GetPlaybackOptions().GetStageBounds().Height / 2f -
                            ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top + (Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Height / 2f))
                            * 20f * ((Single)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (Single)Duration);

                        m_bias = ((Single)GetEasing().GetPlaybackOptions().GetStageBounds().Width / 2f -
                            ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left + (Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Width / 2f))
                            * 20f * ((Single)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (Single)Duration);

                        matrix = new Single[3, 3]
                        {
                            { n_scale, 0f, 0f },
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f }
                        };

                        // The full centre distance minus m_bias leaves distance * 20 * (1 - p), so
                        // at p near 0 the shape sits around the stage centre and at p = 1 the
                        // offset is 0. Example: stage width 960, Left 100 and Width 200 give a
                        // distance of 280, so 2800 at p = 0.5.
                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f +
                            ((Single)GetEasing().GetPlaybackOptions().GetStageBounds().Width / 2f - ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left + (Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Width / 2f)) * 20f - m_bias;
                        matrix[1, 1] = n_scale;
                        // Same rule vertically, using Top, Height and the stage height.
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f +
                            ((Single)GetEasing().GetPlaybackOptions().GetStageBounds().Height / 2f - ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top + (Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Height / 2f)) * 20f - y_bias;
                        matrix[2, 2] = 1f;
                    }
                    break;

                // Ignores GetIsEnabled(): s = 1 - k/D shrinks to 0 while the shape moves towards
                // the stage centre.
                case NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomOutToScreenCenter:
                    {
                        n_scale = 1f - 1f / this.Duration * (GetTimingFrames() - GetStartFrameIndex() + 1);

                        y_bias = ((Single)GetEasing().GetPlaybackOptions().GetStageBounds().Height / 2f -
                            ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top + (Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Height / 2f))
                            * 20f * ((Single)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (Single)Duration);

                        m_bias = ((Single)GetEasing().GetPlaybackOptions().GetStageBounds().Width / 2f -
                            ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left + (Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Width / 2f))
                            * 20f * ((Single)(GetTimingFrames() + 1 - GetStartFrameIndex()) / (Single)Duration);

                        matrix = new Single[3, 3]
                        { 
                            { n_scale, 0f, 0f }, 
                            { 0f, n_scale, 0f },
                            { 0f, 0f, 1f } 
                        };

                        // m_bias is added here, so the offset grows from near 0 to the full centre
                        // distance at p = 1, when the scale reaches 0.
                        matrix[0, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Width - end_shape.pgCjlOVaU().MA5AoGJ5Q().Width * n_scale) / 2f) * 20f + m_bias;
                        matrix[1, 1] = n_scale;
                        matrix[1, 2] = ((Single)end_shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - n_scale) + (Single)(end_shape.pgCjlOVaU().MA5AoGJ5Q().Height - end_shape.pgCjlOVaU().MA5AoGJ5Q().Height * n_scale) / 2f) * 20f + y_bias;
                        matrix[2, 2] = 1f;
                    }
                    break;
            }

            // The matrix is wrapped in a TransformMatrix and passed to E5Kryth5gw, and the depth
            // is then set to the slide index again.
            end_shape.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
            end_shape.SetDepth(this.GetSlideIndex());

            // The clone goes to the writer on every frame except the end frame of an enabled
            // ZoomIn, ZoomInSlightly, ZoomOutSlightly or ZoomInToScreenBottom; ZoomOut, the
            // disabled cases and every other kind add it there too.
            if (!(this.GetTimingFrames() == this.EndFrameIndex && this.GetIsEnabled()
                && (this.GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomIn
                || this.GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomInSlightly
                || this.GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomOutSlightly
                || this.GetDirectionKind() == NikwX8UyHcmooiNTV0I.AnimationDirectionKind.ZoomInToScreenBottom)))
            {
                swfWriter.GetChildren().Add(end_shape);
            }

            // On the end frame the clone is passed true through ZrggHF33y, even when the step
            // above did not add it to the writer.
            if (this.GetTimingFrames() == this.EndFrameIndex)
            {
                end_shape.ZrggHF33y(true);
            }
        }
    }
}
