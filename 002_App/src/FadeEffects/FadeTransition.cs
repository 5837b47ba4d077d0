/*
 * Renders one frame of a zoom-and-fade slide transition. ApplyTiming clones the slide, scales the
 * clone about its own center and gives it an alpha, both from the frames elapsed since
 * GetStartFrameIndex(), then adds the clone to the render node. When GetIsEnabled() is true, the
 * clone shrinks toward zero scale and the alpha component passed to eggrNKdSAx falls. Otherwise
 * the clone grows to full scale and that component rises.
 */
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;

namespace FadeEffects
{
    /// <summary>
    /// 描述： 此类的功能就是用来实现幻灯片转场特效的 缩放淡入淡出 效果
    /// </summary>
    internal sealed class FadeTransition : Presentation.Animation.Timeline.TimelineAnimation
    {
        internal FadeTransition(Presentation.Animation.ShapeAnimation animation, ShapeFrame shapeFrame, ushort depth, Tree.Core.ChainNode chainNode, int itemIndex, int duration, PowerPointAnimation.AnimationTimelineBuilder timelineBuilder, bool isRunImmediate)
            : base(animation, shapeFrame, depth, chainNode, itemIndex, duration, timelineBuilder, isRunImmediate)
        {
            Animation = animation;
        }

        public override void ApplyTiming(Tree.Core.ChainNode renderData)
        {
            base.ApplyTiming(renderData);
            var fadeFrame = (GetSlide().Clone() as ShapeFrame);
            fadeFrame.SetDepth(GetSlideIndex()); //给每个对象分配深度
            fadeFrame.SetIsCopy(true);

            ShapeFrame staticFrame=null;
            // Only on the start frame, with GetIsEnabled() and GetIsPreview() both true, an
            // unscaled copy goes into GetTiming()'s children and the slide index is recorded in
            // renderData's pending values.
            if (GetTimingFrames() == GetStartFrameIndex() && GetIsEnabled() && GetIsPreview())
            {
                staticFrame = (GetSlide().Clone() as ShapeFrame);
                staticFrame.SetDepth(GetSlideIndex()); //给每个对象分配深度
                GetTiming().GetChildren().Add(staticFrame);
                renderData.GetPendingValues().Add((int)GetSlideIndex());
            }

            //当前执行到的帧索引 减去 当前实例动画开始时间
            int hookIndex = GetTimingFrames() - GetStartFrameIndex();
            // This is an integer ramp over the run: with Duration 10, hookIndex 0 gives 25 and
            // hookIndex 9 gives 255.
            int alpha = (int) (((255*(hookIndex + 1)))/(float) Duration);


            if (GetTimingFrames() == GetStartFrameIndex())
            {
                fadeFrame.SetIsFirst(true);
            }

            float scale;
            // When enabled, scale falls linearly by 1/Duration per frame: Duration 10 gives 0.9 on
            // the first frame and 0 at hookIndex 9. The other branch mirrors it, rising from 0.1
            // to 1.0.
            if (GetIsEnabled())
            {
                scale = (1.0f - (1.0f/Duration)*((GetTimingFrames() - GetStartFrameIndex()) + 1));
            }
            else
            {
                scale = ((1.0f / Duration) * ((GetTimingFrames() - GetStartFrameIndex()) + 1));
            }
            // The translation keeps the rectangle's center fixed while scaling. Left 100, Width
            // 200 and scale 0.5 give 100*0.5 + (200-100)/2 = 100, so the scaled left is 50 + 100 =
            // 150 and the center stays at 200. The sum is then multiplied by 20.
            float[,] matrixDataValue = new float[3, 3]
                    {
                        {scale,0,(float) ((fadeFrame.pgCjlOVaU().MA5AoGJ5Q().Left*(1-scale) + (fadeFrame.pgCjlOVaU().MA5AoGJ5Q().Width - fadeFrame.pgCjlOVaU().MA5AoGJ5Q().Width*scale)/2.0f)*20),},
                        {0,scale,(float) ((fadeFrame.pgCjlOVaU().MA5AoGJ5Q().Top*(1-scale) + (fadeFrame.pgCjlOVaU().MA5AoGJ5Q().Height - fadeFrame.pgCjlOVaU().MA5AoGJ5Q().Height*scale)/2.0f)*20)},
                        {0,0,1}
                    };



            fadeFrame.E5Kryth5gw(new TransformMatrix(matrixDataValue));
            fadeFrame.SetDepth(GetSlideIndex());

            if (GetIsEnabled())
            {
                fadeFrame.eggrNKdSAx(new ArgbColor(256, 256, 256, (256 - alpha)));
            }
            else
            {
                fadeFrame.eggrNKdSAx(new ArgbColor(256, 256, 256, (alpha)));
            }

            renderData.GetChildren().Add(fadeFrame);
            if (GetTimingFrames() == EndFrameIndex)
            {
                fadeFrame.ZrggHF33y(true);
            }
        }
    }
}
