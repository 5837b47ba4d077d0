/*
 * Adds, on each frame, a copy of the slide that moves along a semicircle. ApplyTiming counts the
 * frames since the start and turns the count into an angle that sweeps 180 degrees over Duration.
 * GetIsEnabled() picks the direction of the sweep. The resulting translation is written into a 3x3
 * matrix on the copy. In preview, the first enabled frame also queues an untransformed copy on
 * GetTiming().
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;

namespace Transitions.Rotate
{
    sealed class RotateFrame : Presentation.Animation.Timeline.TimelineAnimation
    {
        internal RotateFrame(Presentation.Animation.ShapeAnimation animation, ShapeFrame item, ushort order, Tree.Core.ChainNode timeline, int type, int duration, PowerPointAnimation.AnimationTimelineBuilder path, bool forRemove)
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
            // Zero on the first frame of this animation, rising by one per frame.
            int csFrames = GetTimingFrames() - GetStartFrameIndex();
            if (csFrames == 0 && GetIsEnabled() && GetIsPreview())
            {
                ShapeFrame crop = GetSlide().Clone() as ShapeFrame;// Shrink добавляем растянутое для дальнейшей обрезки
                crop.SetDepth(GetSlideIndex());

                GetTiming().GetChildren().Add(crop);
            }

            // Frames before Duration - 1 get the moving copy. The final frame gets a copy only
            // when GetIsEnabled() is false.
            if (csFrames < Duration - 1)//этот анимационный эффект растянутого объекта сложнее выполнять через растяжение, просто будем его смещать
            {
                if (csFrames == 1)
                    sh.SetIsFirst(true);

                float angle;
                if (GetIsEnabled())
                {
                    // Sweeps from 90 downward. With Duration 10 and csFrames 5 the angle is 0, so
                    // both offsets equal Top * 20.
                    angle = 90 - 180f/Duration*csFrames;

                }
                else
                {
                    // Mirror of the enabled sweep, starting at -90 and rising toward 90.
                    angle = -90 + 180f/Duration*csFrames;
                }

                float alpha = (float) (angle*Math.PI/180);

                float xOffset;
                float yOffset;

                // The offsets trace a circle of radius Top * 20 centred at (0, Top * 20). Angle 90
                // gives (0, 0), and angle -90 gives (0, 2 * Top * 20).
                xOffset = sh.pgCjlOVaU().MA5AoGJ5Q().Top*20*(float) Math.Cos(alpha);
                yOffset = sh.pgCjlOVaU().MA5AoGJ5Q().Top*20 - sh.pgCjlOVaU().MA5AoGJ5Q().Top*20*(float) Math.Sin(alpha);

                // Identity plus a translation column, so the copy is moved only, never rotated or
                // scaled.
                float[,] matrix = new float[,] {{1, 0, 0}, {0, 1, 0}, {0, 0, 1}};

                matrix[0, 2] = xOffset;
                matrix[1, 2] = yOffset;

                sh.E5Kryth5gw(new TransformMatrix(matrix));

                sh.SetDepth(GetSlideIndex());
                node.GetChildren().Add(sh);
            }
            else if (csFrames == Duration - 1 && !GetIsEnabled())
            {
                // On the last frame with GetIsEnabled() false, the copy is added untransformed and
                // flagged with ZrggHF33y(true).
                sh.SetDepth(GetSlideIndex());
                node.GetChildren().Add(sh);
                sh.ZrggHF33y(true);
            }

        }
    }
}
