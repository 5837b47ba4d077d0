/*
 * Places one copy of a movie clip per frame, with its horizontal scale and opacity changing over
 * the effect's duration. An exit effect shrinks from 100% to 70% width while fading out, and an
 * entry effect grows from 70% to 100% while fading in. Each call reads the start, current and end
 * frame indices and the Duration held by PlacedObjectBase. It adds the transformed clone to the
 * key frame passed in. On the first frame of an exit effect that shows its final image, it also
 * places an untransformed copy and reserves its depth.
 */
namespace SwfTweenEffects
{
    internal sealed class ScaleFadeEffectObject : PlacedObjectBase
    {
        internal ScaleFadeEffectObject(EffectDefinition effect,
            PlacedMovieClip baseMovieClip,
            ushort depth,
            KeyFrame keyFrame,
            int startFrameIndex,
            int rate,
            ParentConverter parentConverter,
            bool startVisible)
            : base(effect, baseMovieClip, depth, keyFrame, startFrameIndex, rate, parentConverter, startVisible)
        {
            this.CurrentEffect = effect;
        }
        /// <summary>
        /// Places the scaled and faded copy of the movie clip for the
        /// current frame of the animation.
        /// </summary>
        /// <param name="tagsConverter">The key frame that receives the
        /// placed movie clips.</param>
		public override void ApplyKeyFrame(KeyFrame tagsConverter)
        {
            base.ApplyKeyFrame(tagsConverter);
            // A clone is placed, so the base movie clip keeps its own matrix and colour from one
            // frame to the next.
            PlacedMovieClip mc = this.GetBaseMovieClip().Clone() as PlacedMovieClip;
            mc.SetDepth(this.GetDepth());
            mc.SetMove(true);
            int seqNum = this.GetCurrentFrameIndex() - this.GetStartFrameIndex();
            // The step number is zero-based, so alpha rises linearly to 255 at the last step. For
            // example, with Duration 10, step 0 gives 25 and step 9 gives 255.
            int alpha = (int)((float)(255 *
                (seqNum + 1)) /
                (float)this.Duration);
            // Only on the first frame of an exit effect that shows its final image: an unscaled
            // copy at the same depth goes into the parent converter's current frame, and that
            // depth is recorded as reserved.
            if (this.GetStartFrameIndex() == this.GetCurrentFrameIndex() && this.IsExitEffect() && this.ShowFinalImage())
            {
                PlacedMovieClip finalImage = this.GetBaseMovieClip().Clone()
                    as PlacedMovieClip;
                finalImage.SetDepth(this.GetDepth());
                this.GetParentConverter().GetCurrentFrame().AddObject(finalImage);
                tagsConverter.GetReservedDepths().Add(this.GetDepth());
            }

            float[,] scaleMatrix;
            float xPercent;
            if (this.IsExitEffect())
            {
                //100% to 70%
                float baseXPercent = 1f;
                // Because desloc is divided by the same width again, the width cancels and the
                // change is 0.3 × (seqNum + 1) / Duration. For example, Duration 10 and step 4
                // gives 0.85 for both exit and entry.
                float desloc = mc.GetCharacter().GetBounds().Width /
                    (float)this.Duration * (float)(0.3 * (seqNum + 1));
                xPercent =
                    baseXPercent - (desloc / mc.GetCharacter().GetBounds().Width);
            }
            else
            {
                //70% to 100%
                float baseXPercent = 0.7f;
                float desloc = mc.GetCharacter().GetBounds().Width /
                    ((float)this.Duration) * (float)(0.3 * (seqNum + 1));
                xPercent = baseXPercent +
                    (desloc / mc.GetCharacter().GetBounds().Width);
            }
            // The x translation, Left × (1 − x) + (Width − Width × x) / 2, moves the scaled bounds
            // so that their horizontal centre stays where it was. The result is multiplied by 20,
            // and the vertical row leaves y unchanged.
            float[,] scaleMatrixArray = {
                                    { xPercent, 0, (float)(mc.GetCharacter().GetBounds().Left *
                                        (1 - xPercent) +
                                    (mc.GetCharacter().GetBounds().Width -
                                    (mc.GetCharacter().GetBounds().Width * xPercent)) / 2F) *
                                        20f },
                                    { 0, 1, 0 },
                                    { 0, 0, 1 }
                                };
            scaleMatrix = scaleMatrixArray;
            mc.SetMatrix(new MatrixTransform(scaleMatrix));

            // The first and last frame flags are set from the step number and the effect's end
            // frame index.
            if (seqNum == 0)
            {
                mc.SetIsFirstFrame(true);
            }
            if (this.GetCurrentFrameIndex() == this.EndFrameIndex)
            {
                mc.SetIsLastFrame(true);
            }

            mc.SetDepth(this.GetDepth());

            if (this.IsExitEffect())
            {
                // An exit effect uses the inverse of the ramp, so opacity falls as alpha rises.
                // For example, alpha 25 gives 231.
                mc.SetColorTransform(new ColorTransform(256, 256, 256, 256 - alpha));
            }
            else
            {
                mc.SetColorTransform(new ColorTransform(256, 256, 256, alpha));
            }

            tagsConverter.GetCurrentFrame().AddObject(mc);
        }
    }
}
