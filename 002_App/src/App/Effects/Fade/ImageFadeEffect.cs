using System.Drawing;

namespace App.Effects.Fade
{
    internal sealed class ImageFadeEffect : Presentation.Animation.Timeline.TimelineAnimation
    {

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ImageFadeEffect(
            Presentation.Animation.ShapeAnimation animation,
            JSgOr1t5ergTLo1b61R.ShapeFrame frame,
            ushort id,
            Tree.Core.ChainNode parent,
            int startFrame,
            int endFrame,
            PowerPointAnimation.AnimationTimelineBuilder builder,
            bool enabled)
              : base(animation, frame, id, parent, startFrame, endFrame, builder, enabled)
        {
            Animation = animation;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ApplyTiming(Tree.Core.ChainNode node)
        {
            base.ApplyTiming(node);    //执行父类的代码
            /* 图形*/
            JSgOr1t5ergTLo1b61R.ShapeFrame frame = GetSlide().Clone()
               as JSgOr1t5ergTLo1b61R.ShapeFrame;
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);
            float[,] matrix;
            // On the first timing frame of an enabled preview, a copy of the slide is added to the
            // timeline before the animated frame.
            if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
            {
                JSgOr1t5ergTLo1b61R.ShapeFrame firstFrame = GetSlide().Clone()
                   as JSgOr1t5ergTLo1b61R.ShapeFrame;
                firstFrame.SetDepth(GetSlideIndex());
                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(firstFrame);
            }
            /*  显示overlay时期 */
            int elapsed = GetTimingFrames() - GetStartFrameIndex();
            // Alpha grows linearly with the frame: with a duration of 10, the first frame gives 25
            // and the tenth gives 255.
            int alpha = (int)((float)(255 * (elapsed + 1)) / Duration);
            /*  第一帧时显示polygon图形 on*/
            if (GetStartFrameIndex() == GetTimingFrames())
            {
                frame.SetIsFirst(true);
            }
            /*计算偏移值*/
            float offset;
            if (GetIsEnabled())
            {
                Rectangle bounds = frame.pgCjlOVaU().MA5AoGJ5Q();
                // The factor 20 converts pixels to twips; the shape moves through 30% of its
                // height over the duration.
                offset = bounds.Height * 20 * 0.3f * ((GetTimingFrames() + 1 - GetStartFrameIndex()) / (float)Duration);
                float[,] shift = new float[,] { { 1f, 0f, 0f }, { 0f, 1f, 0f }, { 0f, 0f, 1f } };
                shift[1, 2] = offset;
                matrix = shift;
            }
            else
            {
                Rectangle bounds = frame.pgCjlOVaU().MA5AoGJ5Q();
                offset = bounds.Height * 20 * 0.3f * ((GetTimingFrames() + 1 - GetStartFrameIndex()) / (float)Duration);
                float[,] shift = new float[,] { { 1f, 0f, 0f }, { 0f, 1f, 0f }, { 0f, 0f, 1f } };
                // When disabled, the shift starts at minus 30% of the height and moves back toward
                // zero.
                shift[1, 2] = -frame.pgCjlOVaU().MA5AoGJ5Q().Height * 20 * 0.3f + offset;
                matrix = shift;
            }
            frame.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
            #region 颜色叠加
            frame.SetDepth(GetSlideIndex());
            if (GetIsEnabled())
            {
                // Enabled fades out by inverting alpha; disabled fades in with the rising alpha.
                frame.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, 256 - alpha));
            }
            else
            {
                frame.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, alpha));
            }
            node.GetChildren().Add(frame);
            // Marks the frame on the last timing frame of the effect.
            if (GetTimingFrames() == EndFrameIndex)
            {
                frame.ZrggHF33y(true);
            }
            #endregion
        }
    }


}
