/*
 * Adds, on each frame, a transformed and faded copy of the slide. ApplyTiming counts the frames
 * since the start. When GetIsEnabled() is true, it reverses both that count and the alpha ramp. It
 * then runs one of two phases. In the first half of Duration the copy is translated, rotated and
 * squeezed horizontally. In the second half it is scaled horizontally about its centre and shifted
 * vertically. The final frame flags the copy with ZrggHF33y.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;
using xWWnIcXKqGM271hEwkL;

namespace Transitions.SplitFade
{
    sealed class SplitSlideFade : Presentation.Animation.Timeline.TimelineAnimation
    {
        internal SplitSlideFade(Presentation.Animation.ShapeAnimation animation, ShapeFrame item, ushort order, Tree.Core.ChainNode timeline, int type, int duration, PowerPointAnimation.AnimationTimelineBuilder path, bool forRemove)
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

            // Alpha rises with the frame count. With Duration 10 and csFrames 4, 255 * 5 / 10 =
            // 127.5, which rounds to even as 128.
            int alpha = Convert.ToInt32(((float)255) * (csFrames + 1) / Duration);

            // Only the first frame in preview with GetIsEnabled() true queues the untransformed
            // crop copy and records the slide index in the node's pending values.
            if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
            {
                ShapeFrame crop = GetSlide().Clone() as ShapeFrame;// Shrink добавляем растянутое для дальнейшей обрезки
                crop.SetDepth(GetSlideIndex());

                node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(crop);
            }

            if (GetStartFrameIndex() == GetTimingFrames())
                    sh.SetIsFirst(true);


            // Reverses the run, so the phases play backward and alpha falls. With Duration 10, the
            // first frame becomes csFrames 9 with alpha 255 - 26 = 229.
            if (GetIsEnabled())
            {
                alpha = 255 - Convert.ToInt32(((float) 255)*(csFrames + 1)/Duration);
                csFrames = Duration - 1 - csFrames;
            }

            // Duration / 2 is integer division. For Duration 9 the first phase covers csFrames 0
            // to 3.
            if (csFrames < Duration/2)
            {
                float xOffset = (sh.pgCjlOVaU().MA5AoGJ5Q().Left + sh.pgCjlOVaU().MA5AoGJ5Q().Width + 100) * 20*2* (float)((((float)csFrames + 1) / Duration));
                float yOffset = sh.pgCjlOVaU().MA5AoGJ5Q().Height * 20 *2* (float) (((float)csFrames + 1) / Duration);

                // The Width / Width ratio is 1, so factor is 1 - 2 * (csFrames + 1) / Duration.
                // Duration 10 with csFrames 2 gives 0.4.
                float factor = 1 - (float)(2f / Duration) * ((csFrames + 1) * ((float)sh.pgCjlOVaU().MA5AoGJ5Q().Width/ sh.pgCjlOVaU().MA5AoGJ5Q().Width)); 
                                  //      растягиваем по горизонтали/вертикали | уменьшим по горизонтали до 0.1

                factor = factor < 0.1f ? 0.1f : factor;

                // The X translation starts at (Left + Width + 100) * 20 and drops by xOffset. The
                // Y translation starts at minus half the height times 20 and rises by yOffset.
                float[,] matrix = new[,]
                {
                    {1, 0,(sh.pgCjlOVaU().MA5AoGJ5Q().Left + sh.pgCjlOVaU().MA5AoGJ5Q().Width + 100) * 20 - xOffset},
                    {0, 1, -(sh.pgCjlOVaU().MA5AoGJ5Q().Height /2 ) * 20 + yOffset},
                    {0, 0, 1}
                };

                sh.E5Kryth5gw(new TransformMatrix(matrix));
                // This call with the shape centre and the later call with its negation bracket
                // Rotate and Scale. Their order matters.
                sh.RRAznZ0eK().PDQr6mWuZ(NumericHelper.J5Nf4iR7q(sh.pgCjlOVaU().MA5AoGJ5Q().Left + sh.pgCjlOVaU().MA5AoGJ5Q().Width / 2), NumericHelper.J5Nf4iR7q(sh.pgCjlOVaU().MA5AoGJ5Q().Top + sh.pgCjlOVaU().MA5AoGJ5Q().Height / 2));

         
                var scalingError = 60;

                // The angle starts at 300 and adds 120 * csFrames / (Duration - 1). Duration 10
                // with csFrames 4 gives about 353.3.
                sh.RRAznZ0eK().Rotate(300f + ((float)(scalingError*2*csFrames)/(Duration-1) ));
                sh.RRAznZ0eK().Scale(factor, 1);
                sh.RRAznZ0eK().PDQr6mWuZ(NumericHelper.J5Nf4iR7q(-(sh.pgCjlOVaU().MA5AoGJ5Q().Left +sh.pgCjlOVaU().MA5AoGJ5Q().Width / 2)), NumericHelper.J5Nf4iR7q(-(sh.pgCjlOVaU().MA5AoGJ5Q().Top + sh.pgCjlOVaU().MA5AoGJ5Q().Height / 2)));
            }
            else
            {
                // Uses csFrames before it is rebased on the next line. Height / 2 * 2 is integer
                // math, so a height of 101 counts as 100.
                float yOffset = sh.pgCjlOVaU().MA5AoGJ5Q().Height / 2 * 2 * 20 * (float)((((float)csFrames + 1) / Duration));
                // Rebases the count to the start of the second phase.
                csFrames = csFrames - Duration / 2;

                // The factor grows from 2 / Duration. Duration 10 gives 0.2 on the first
                // second-phase frame.
                float factor = (float)(2f / Duration) * ((csFrames + 1) * ((float)sh.pgCjlOVaU().MA5AoGJ5Q().Width / sh.pgCjlOVaU().MA5AoGJ5Q().Width));

                factor = factor < 0.1f ? 0.1f : factor;


                // The X term keeps the scaled copy centred on the shape's original horizontal
                // centre.
                float[,] matrix = new[,]
                {
                    {factor, 0, (float) (sh.pgCjlOVaU().MA5AoGJ5Q().Left*(1 - factor) + (sh.pgCjlOVaU().MA5AoGJ5Q().Width - sh.pgCjlOVaU().MA5AoGJ5Q().Width*factor)/2f)*20},
                    {0, 1,  sh.pgCjlOVaU().MA5AoGJ5Q().Height * 20 - yOffset},
                    {0, 0, 1}
                };

                sh.E5Kryth5gw(new TransformMatrix(matrix));

            }


            sh.SetDepth(GetSlideIndex());
            // Applies the alpha computed above to the copy.
            sh.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));

            node.GetChildren().Add(sh);
            // Only the frame that reaches EndFrameIndex sets ZrggHF33y(true).
            if (GetTimingFrames() == EndFrameIndex)
                sh.ZrggHF33y(true);
        }
    }
}
