/*
 * Produces each frame of a zoom on a slide. The slide is cloned and scaled on the vertical axis
 * only, about its vertical centre: the scale rises toward 1.5 over the first half of the duration
 * and falls back to 1 over the second half. Each clone is added to the given node, with extra
 * flags set on the first and final frames.
 */
namespace App.Slides.Animations
{
    using JSgOr1t5ergTLo1b61R;
    using LqnXFR2oGF9O3AiCosh;
    using PowerPointAnimation;
    using Presentation.Animation;
    using Presentation.Animation.Timeline;
    using System.Runtime.CompilerServices;
    using Tree.Core;

    internal sealed class ZoomTransition : TimelineAnimation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ZoomTransition(ShapeAnimation animation, ShapeFrame frame, ushort startPosition, ChainNode node, int startFrame, int endFrame, AnimationTimelineBuilder timeline, bool isPreview) : base(animation, frame, startPosition, node, startFrame, endFrame, timeline, isPreview)
        {
            this.Animation = animation;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ApplyTiming(ChainNode node)
        {
            base.ApplyTiming(node);
            ShapeFrame clone = this.GetSlide().Clone() as ShapeFrame;
            clone.SetDepth(this.GetSlideIndex());
            clone.SetIsCopy(true);
            // Frames elapsed since the animation's start frame.
            int offset = this.GetTimingFrames() - this.GetStartFrameIndex();
            // In preview, the first frame also adds an unscaled slide copy to the timing's
            // children and records the slide index in the node's pending values.
            if ((offset == 0) && this.GetIsPreview())
            {
                ShapeFrame slideClone = this.GetSlide().Clone() as ShapeFrame;
                slideClone.SetDepth(this.GetSlideIndex());
                this.GetTiming().GetChildren().Add(slideClone);
                node.GetPendingValues().Add((int) this.GetSlideIndex());
            }
            if (offset <= (this.Duration / 2))
            {
                if (offset == 1)
                {
                    clone.SetIsFirst(true);
                }
                // With Duration 20, offset 0 gives 1.05 and offset 10 gives 1.55. The second half
                // starts at offset 11 with 1.45 and reaches 1.0 at offset 20.
                float growScale = 1f + ((0.5f * (offset + 1)) / ((float) (this.Duration / 2)));
                float[,] growMatrix = new float[3, 3];
                growMatrix[0, 0] = 1f;
                growMatrix[1, 1] = growScale;
                // The translation, multiplied by 20, is Top·(1−s) + (Height − Height·s)/2. This
                // maps the point Top + Height/2 to itself, so the clone grows about its vertical
                // centre.
                growMatrix[1, 2] = ((clone.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - growScale)) + ((clone.pgCjlOVaU().MA5AoGJ5Q().Height - (clone.pgCjlOVaU().MA5AoGJ5Q().Height * growScale)) / 2f)) * 20f;
                growMatrix[2, 2] = 1f;
                float[,] growResult = growMatrix;
                clone.E5Kryth5gw(new TransformMatrix(growResult));
            }
            else
            {
                float shrinkScale = 1.5f - ((0.5f * (offset - (this.Duration / 2))) / ((float) (this.Duration / 2)));
                float[,] shrinkMatrix = new float[3, 3];
                shrinkMatrix[0, 0] = 1f;
                shrinkMatrix[1, 1] = shrinkScale;
                shrinkMatrix[1, 2] = ((clone.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - shrinkScale)) + ((clone.pgCjlOVaU().MA5AoGJ5Q().Height - (clone.pgCjlOVaU().MA5AoGJ5Q().Height * shrinkScale)) / 2f)) * 20f;
                shrinkMatrix[2, 2] = 1f;
                float[,] shrinkResult = shrinkMatrix;
                clone.E5Kryth5gw(new TransformMatrix(shrinkResult));
            }
            clone.SetDepth(this.GetSlideIndex());
            node.GetChildren().Add(clone);
            // On the last frame the clone is also passed true through ZrggHF33y.
            if (this.GetTimingFrames() == this.EndFrameIndex)
            {
                clone.ZrggHF33y(true);
            }
        }
    }
}
