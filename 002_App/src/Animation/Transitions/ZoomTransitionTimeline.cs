/*
 * Produces one frame of a zoom entry or exit effect. Each call places a clone of the effect's base
 * clip at the effect's depth, with a scale-and-translate matrix computed from how far the current
 * frame is into the effect. The zoom type picks the scale curve, and some types add movement
 * toward or away from the stage centre or bottom. On the start frame of a visible exit, a still
 * copy also goes into the previous key frame. On the end frame, four exit types place nothing, and
 * the boundary frames are flagged as first or last.
 */
namespace Animation.Transitions
{
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    
    
    internal sealed class ZoomTransitionTimeline : EffectAnimation
    {
        
        /// <summary>
        /// Hands every argument to the base animation and keeps the effect definition in
        /// effectDefinition.
        /// </summary>
        internal ZoomTransitionTimeline(EffectDefinition effect, MovieClipInstance baseMovieClip, ushort depth, KeyFrame keyFrame, int startFrameIndex, int rate, Converter parentConverter, bool startVisible) : 
                base(effect, baseMovieClip, depth, keyFrame, startFrameIndex, rate, parentConverter, startVisible)
        {
            this.effectDefinition = effect;
        }
        
        /// <summary>
        /// Called once per frame with that frame's key frame. Position comes from the step n =
        /// current - start + 1, so the first frame already uses n = 1 rather than the untransformed
        /// starting value. Every scale and offset below divides by Duration.
        /// </summary>
        public override void ApplyFrame(KeyFrame keyFrame)
        {
            MovieClipInstance clip;
            MovieClipInstance previousClip;
            float scale;
            float offsetY;
            float offsetX;
            float offsetDown;
            ZoomType zoomType;
            float[,] matrix;
            float[,] inMatrix;
            float[,] outMatrix;
            int bottomSlideHeight;
            System.Drawing.Rectangle centerSlideBoundsX;
            float[,] inSlightlyMatrix;
            int downSlideHeight;
            System.Drawing.Rectangle downClipBounds;
            float[,] outSlightlyMatrix;
            System.Drawing.Rectangle bottomSlideBounds;
            System.Drawing.Rectangle bottomClipBounds;
            float[,] outFromBottomMatrix;
            System.Drawing.Rectangle downSlideBounds;
            float[,] inToBottomMatrix;
            System.Drawing.Rectangle centerSlideBoundsY;
            float[,] fromCenterMatrix;
            float[,] toCenterMatrix;
            // The base step runs before any clip is created or placed for this frame.
            base.ApplyFrame(keyFrame);
            // A new clone is made on every call, and it is this clone that gets the matrix and is
            // placed; the base clip itself is given no matrix here.
            clip = (this.GetBaseMovieClip().Clone() as MovieClipInstance);
            clip.SetDepth(this.GetDepth());
            clip.SetMoved(true);
            // Only on the first frame of an exit effect whose shape was already visible. A second
            // clone at the same depth goes into the previous key frame, and this frame removes
            // that depth, so the animated clip placed below takes over that depth.
            if (((this.GetCurrentFrameIndex() == this.GetStartFrameIndex()) 
                        && (this.IsExitEffect() && this.IsPreviouslyVisible()))) {
                previousClip = (this.GetBaseMovieClip().Clone() as MovieClipInstance);
                previousClip.SetDepth(this.GetDepth());
                this.GetPreviousKeyFrame().GetPlacedObjects().AddObject(previousClip);
                keyFrame.GetRemovedDepths().Add(((int)(this.GetDepth())));
            }
            // The first-frame flag is set for entry and exit effects alike.
            if ((this.GetCurrentFrameIndex() == this.GetStartFrameIndex())) {
                clip.SetFirstFrame(true);
            }
            // These defaults give an identity matrix and scale 1, which is what any zoom type
            // outside the handled branches keeps.
            scale = 1;
            offsetY = 0;
            offsetX = 0;
            offsetDown = 0;
            zoomType = this.GetZoomType();
            // Row-major 3x3 affine matrix: [0,0] and [1,1] hold the X and Y scale, [0,2] and [1,2]
            // hold the X and Y translation, and the bottom row stays 0 0 1.
            matrix = new float[,] {
                    {
                        1f,
                        0f,
                        0f},
                    {
                        0f,
                        1f,
                        0f},
                    {
                        0f,
                        0f,
                        1f}};
            // In: an entry grows from 1/Duration up to 1, so Duration 10 gives 0.1, 0.2 ... 1.0.
            // An exit grows from 1 past full size and reaches 3 at n = Duration.
            if ((zoomType == ZoomType.In)) {
                if (this.IsExitEffect()) {
                    scale = (1f 
                                + ((2f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                }
                else {
                    scale = ((1f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1));
                }
                // This translation keeps the shape's centre fixed while scaling: Left*(1-scale) +
                // (Width - Width*scale)/2, times 20 for the matrix units. Example: Left 100, Width
                // 200 and scale 0.5 give 50 + 50 = 100, times 20 is 2000. The centre at 200 scales
                // to 100 and is moved back to 200. The same form is used for Y with Top and
                // Height, and it is repeated in every branch below.
                inMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            ((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            scale,
                            ((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = inMatrix;
            }
            else if ((zoomType == ZoomType.Out)) {
                // Out: an exit shrinks from 1 toward 0 and reaches 0 at n = Duration. An entry
                // starts large and shrinks from 3 down to 1; for example, Duration 4 gives 2.5,
                // 2.0, 1.5, 1.0.
                if (this.IsExitEffect()) {
                    scale = (1f 
                                - ((1f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                }
                else {
                    scale = (3f 
                                - ((2f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                }
                outMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            ((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            scale,
                            ((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = outMatrix;
            }
            else if ((zoomType == ZoomType.InSlightly)) {
                // InSlightly: an exit grows from 1 to 1.5. An entry grows from 0.5 to 1; for
                // example, Duration 5 gives 0.6, 0.7, 0.8, 0.9, 1.0.
                if (this.IsExitEffect()) {
                    scale = (1f 
                                + ((0.5f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                }
                else {
                    scale = (0.5f 
                                + ((0.5f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                }
                inSlightlyMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            ((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            scale,
                            ((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = inSlightlyMatrix;
            }
            else if ((zoomType == ZoomType.OutSlightly)) {
                // OutSlightly: an exit shrinks from 1 to 0.5, and an entry shrinks from 1.5 to 1.
                if (this.IsExitEffect()) {
                    scale = (1f 
                                - ((0.5f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                }
                else {
                    scale = (1.5f 
                                - ((0.5f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                }
                outSlightlyMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            ((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            scale,
                            ((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = outSlightlyMatrix;
            }
            else if ((zoomType == ZoomType.OutFromScreenBottom)) {
                // OutFromScreenBottom does not check IsExitEffect. The scale always runs from 3
                // down to 1 while the shape rises from the stage bottom into place.
                scale = (3f 
                            - ((2f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                bottomSlideBounds = this.GetParentConverter().GetPresentationInfo().GetStageBounds();
                bottomSlideHeight = bottomSlideBounds.Height;
                bottomClipBounds = clip.GetShape().GetBounds();
                // offsetDown is the distance from the shape's top to the stage bottom, times 20,
                // scaled by n/Duration; (current + 1 - start) is the same n as in the scale
                // formula. Example: stage height 540, Top 140, Duration 4 and n = 1 give
                // 400*20*0.25 = 2000.
                offsetDown = (((bottomSlideHeight - bottomClipBounds.Top) * 20) 
                            * (((float)(((this.GetCurrentFrameIndex() + 1) 
                                        - this.GetStartFrameIndex()))) 
                            / ((float)(this.Duration))));
                // The Y translation adds the remaining distance, full distance minus offsetDown,
                // on top of the centring term. The shape therefore starts near the stage bottom,
                // and the extra shift reaches 0 at n = Duration. With the numbers above, the first
                // frame adds 8000 - 2000 = 6000.
                outFromBottomMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            ((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            scale,
                            (((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f) 
                            + (((this.GetParentConverter().GetPresentationInfo().GetStageBounds().Height - clip.GetShape().GetBounds().Top) 
                            * 20) - offsetDown))},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = outFromBottomMatrix;
            }
            else if ((zoomType == ZoomType.InToScreenBottom)) {
                // InToScreenBottom also does not check IsExitEffect. The scale grows from 1 toward
                // 3 while the shape is pushed down toward the stage bottom.
                scale = (1f 
                            + ((2f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                downSlideBounds = this.GetParentConverter().GetPresentationInfo().GetStageBounds();
                downSlideHeight = downSlideBounds.Height;
                downClipBounds = clip.GetShape().GetBounds();
                // Same offsetDown as in OutFromScreenBottom, but here it is added directly. At n =
                // Duration the Y shift therefore equals the whole distance from the shape's top to
                // the stage bottom.
                offsetDown = (((downSlideHeight - downClipBounds.Top) * 20) 
                            * (((float)(((this.GetCurrentFrameIndex() + 1) 
                                        - this.GetStartFrameIndex()))) 
                            / ((float)(this.Duration))));
                inToBottomMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            ((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f)},
                        {
                            0f,
                            scale,
                            (((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f) 
                            + offsetDown)},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = inToBottomMatrix;
            }
            else if ((zoomType == ZoomType.InFromScreenCenter)) {
                // InFromScreenCenter does not check IsExitEffect. The scale grows from 1/Duration
                // to 1 while the shape travels from near the stage centre to its own position.
                scale = ((1f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1));
                centerSlideBoundsY = this.GetParentConverter().GetPresentationInfo().GetStageBounds();
                // offsetY and offsetX form the vector from the shape's centre to the stage centre,
                // times 20 and scaled by n/Duration. Example: stage height 540, Top 100 and Height
                // 80 give (270 - 140)*20 = 2600 as the full distance; with Duration 4 and n = 1,
                // offsetY is 650.
                offsetY = ((((((float)(centerSlideBoundsY.Height) / 2f) 
                                - (clip.GetShape().GetBounds().Top + (clip.GetShape().GetBounds().Height / 2f))) 
                            * 20f) 
                            * ((float)((((float)(((this.GetCurrentFrameIndex() + 1) 
                                            - this.GetStartFrameIndex()))) 
                                            / ((float)(this.Duration)))))));
                centerSlideBoundsX = this.GetParentConverter().GetPresentationInfo().GetStageBounds();
                offsetX = ((((((float)(centerSlideBoundsX.Width) / 2f) 
                                - (clip.GetShape().GetBounds().Left + (clip.GetShape().GetBounds().Width / 2f))) 
                            * 20f) 
                            * ((float)((((float)(((this.GetCurrentFrameIndex() + 1) 
                                            - this.GetStartFrameIndex()))) 
                                            / ((float)(this.Duration)))))));
                // Each translation adds the full distance minus the offset. In the example above
                // the first frame sits 1950 of 2600 toward the stage centre, and the extra shift
                // reaches 0 at n = Duration.
                fromCenterMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            (((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f) 
                            + (((((float)(this.GetParentConverter().GetPresentationInfo().GetStageBounds().Width) / 2f) 
                                            - (clip.GetShape().GetBounds().Left + (clip.GetShape().GetBounds().Width / 2f))) 
                                            * 20f) - offsetX))},
                        {
                            0f,
                            scale,
                            (((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f) 
                            + (((((float)(this.GetParentConverter().GetPresentationInfo().GetStageBounds().Height) / 2f) 
                                            - (clip.GetShape().GetBounds().Top + (clip.GetShape().GetBounds().Height / 2f))) 
                                            * 20f) - offsetY))},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = fromCenterMatrix;
            }
            else if ((zoomType == ZoomType.OutToScreenCenter)) {
                // OutToScreenCenter: the scale shrinks from 1 to 0. The offsets are computed as in
                // InFromScreenCenter and grow toward the full vector to the stage centre, so the
                // shape collapses onto the centre.
                scale = (1f 
                            - ((1f / this.Duration) * ((this.GetCurrentFrameIndex() - this.GetStartFrameIndex()) + 1)));
                offsetY = ((((((float)(this.GetParentConverter().GetPresentationInfo().GetStageBounds().Height) / 2f) 
                                - (clip.GetShape().GetBounds().Top + (clip.GetShape().GetBounds().Height / 2f))) 
                            * 20f) 
                            * ((float)((((float)(((this.GetCurrentFrameIndex() + 1) 
                                            - this.GetStartFrameIndex()))) 
                                            / ((float)(this.Duration)))))));
                offsetX = ((((((float)(this.GetParentConverter().GetPresentationInfo().GetStageBounds().Width) / 2f) 
                                - (clip.GetShape().GetBounds().Left + (clip.GetShape().GetBounds().Width / 2f))) 
                            * 20f) 
                            * ((float)((((float)(((this.GetCurrentFrameIndex() + 1) 
                                            - this.GetStartFrameIndex()))) 
                                            / ((float)(this.Duration)))))));
                // Here the offsets are added directly on top of the centring terms, the reverse of
                // the InFromScreenCenter case.
                toCenterMatrix = new float[,] {
                        {
                            scale,
                            0f,
                            (((((float)(clip.GetShape().GetBounds().Left) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Width 
                                                        - (clip.GetShape().GetBounds().Width * scale)) 
                                                        / 2f)) * 20f) 
                            + offsetX)},
                        {
                            0f,
                            scale,
                            (((((float)(clip.GetShape().GetBounds().Top) * (1f - scale)) 
                                            + ((clip.GetShape().GetBounds().Height 
                                                        - (clip.GetShape().GetBounds().Height * scale)) 
                                                        / 2f)) * 20f) 
                            + offsetY)},
                        {
                            0f,
                            0f,
                            1f}};
                matrix = toCenterMatrix;
            }
            // The matrix chosen by the zoom type is applied once, and the depth is set again to
            // the effect's depth before placement.
            clip.SetMatrix(new Matrix(matrix));
            clip.SetDepth(this.GetDepth());
            // The clip is placed on every frame except one case: the end frame of an exit whose
            // type is In, InSlightly, OutSlightly or InToScreenBottom. Those four exits end at a
            // non-zero scale, and on that frame no clip is placed at this depth. Out and
            // OutToScreenCenter exits still place their final clip, whose scale is 0 once n
            // reaches Duration.
            if (((this.GetCurrentFrameIndex() != this.EndFrameIndex) 
                        || (!this.IsExitEffect() 
                        || ((zoomType != ZoomType.In) 
                        && ((zoomType != ZoomType.InSlightly) 
                        && ((zoomType != ZoomType.OutSlightly) 
                        && (zoomType != ZoomType.InToScreenBottom))))))) {
                keyFrame.GetPlacedObjects().AddObject(clip);
            }
            // The last-frame flag is set even when the clip was left out of the key frame above.
            if ((this.GetCurrentFrameIndex() == this.EndFrameIndex)) {
                clip.SetLastFrame(true);
            }
        }
        
        static ZoomTransitionTimeline()
        {
        }
    }
}
