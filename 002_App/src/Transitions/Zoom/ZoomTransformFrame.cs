/*
 * Adds, on each frame, a copy of the slide scaled about its own centre and shifted vertically.
 * When GetIsEnabled() is true, the scale grows from 1 toward 2 and the copy moves down by a
 * growing share of the stage height. Otherwise the scale falls from 2 toward 1 while the downward
 * shift shrinks to zero. Preview adds an untransformed copy on the first enabled frame, and the
 * last frame flags the copy with ZrggHF33y.
 */
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;

namespace Transitions.Zoom
{
    sealed class ZoomTransformFrame : Presentation.Animation.Timeline.TimelineAnimation //grow/shrink
    {
        internal ZoomTransformFrame(Presentation.Animation.ShapeAnimation animation, ShapeFrame item, ushort order, Tree.Core.ChainNode timeline, int type, int duration, PowerPointAnimation.AnimationTimelineBuilder path, bool forRemove)
            : base(animation, item, order, timeline, type, duration, path, forRemove)
        {            
              Animation = animation;
        }
        
        public override void ApplyTiming(Tree.Core.ChainNode node)
        {
            base.ApplyTiming(node);
            ShapeFrame sh = GetSlide().Clone() as ShapeFrame;
            sh.SetDepth(GetSlideIndex());
            sh.SetIsCopy(true);
            int csFrames = GetTimingFrames() - GetStartFrameIndex();
           
            // Only the first frame in preview with GetIsEnabled() true queues the crop copy and
            // records the slide index as pending.
            if (csFrames == 0 && GetIsEnabled() && GetIsPreview())
            {
                ShapeFrame crop = GetSlide().Clone() as ShapeFrame;// Shrink добавляем растянутое для дальнейшей обрезки
                crop.SetDepth(GetSlideIndex());

                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(crop);
            }
            if (csFrames == 0)
                sh.SetIsFirst(true);

            float factor;
            int yOffset;
            if (GetIsEnabled())
            {
                // With Duration 10 and csFrames 4 the factor is 1.5. It reaches 2 when csFrames +
                // 1 equals Duration.
                factor = 1 + (float) (1/(float) Duration*(csFrames + 1));
                Rectangle bounds = GetEasing().GetPlaybackOptions().GetStageBounds();

               

                // Integer division happens before the multiply. Height 540 with Duration 7 gives
                // 10800 / 7 = 1542 per frame, so the last frame reaches 10794 rather than 10800.
                yOffset = (bounds.Height*20/Duration)*(csFrames + 1);
            }
            else
            {
                factor = 2 - (float) (1/(float) Duration*(csFrames + 1));

                Rectangle bounds = GetEasing().GetPlaybackOptions().GetStageBounds();
                Rectangle shapeR = sh.pgCjlOVaU().MA5AoGJ5Q();
                // Evaluated left to right, so the per-frame step is also truncated before it is
                // multiplied by the frame count.
                yOffset = ((bounds.Height - shapeR.Top)*20/Duration*(csFrames + 1));
            }

            // These terms cancel the drift caused by scaling. With Left 100, Width 200 and factor
            // 1.5: 100 * (-0.5) + (200 - 300) / 2 = -100, times 20 gives -2000. That maps the
            // scaled centre at 300 back to 200.
            float[,] matrix = new[,]
                {
                    {factor, 0, (float) (sh.pgCjlOVaU().MA5AoGJ5Q().Left*(1 - factor) + (sh.pgCjlOVaU().MA5AoGJ5Q().Width - sh.pgCjlOVaU().MA5AoGJ5Q().Width*factor)/2f)*20},
                    {0, factor, (float) (sh.pgCjlOVaU().MA5AoGJ5Q().Top*(1 - factor) + (sh.pgCjlOVaU().MA5AoGJ5Q().Height - sh.pgCjlOVaU().MA5AoGJ5Q().Height*factor)/2f)*20},
                    {0, 0, 1}
                };
            // When GetIsEnabled() is false, the extra shift starts near (stage height - Top) * 20
            // and reaches 0 on the last frame.
            if (GetIsEnabled())
                matrix[1, 2] += yOffset;
            else
                matrix[1, 2] += (GetEasing().GetPlaybackOptions().GetStageBounds().Height - sh.pgCjlOVaU().MA5AoGJ5Q().Top)*20 - yOffset;

            sh.E5Kryth5gw(new TransformMatrix(matrix));
            sh.SetDepth(GetSlideIndex());
            node.GetChildren().Add(sh);
            // Only the frame that reaches EndFrameIndex sets ZrggHF33y(true).
            if (GetTimingFrames() == EndFrameIndex)
                sh.ZrggHF33y(true);
        }
    }
}
