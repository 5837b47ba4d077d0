/*
 * Each ApplyTiming call emits one copy of the slide frame whose alpha and vertical offset follow
 * the step's progress. When enabled, the copy fades out while moving; when disabled, it fades in
 * and rises to rest at no offset. The offset goes into row 1, column 2 of a 3x3 TransformMatrix
 * applied with E5Kryth5gw. It is derived from D, the stage height minus the frame rectangle's Top,
 * scaled by 20. In preview, the enabled start step also records the slide index in the node's
 * pending values and adds a static clone to the timing's children.
 */
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;

namespace SlideTransitions5
{
	using System.Drawing;
	using ShapeAnimation = Presentation.Animation.ShapeAnimation;
	using TimelineAnimation = Presentation.Animation.Timeline.TimelineAnimation;
	using ChainNode = Tree.Core.ChainNode;
	using AnimationTimelineBuilder = PowerPointAnimation.AnimationTimelineBuilder;
    /// <summary>
    /// 此类表示“淡入淡出并垂直移动”动画效果。
    /// </summary>
	internal sealed class SlideEffect : TimelineAnimation
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal SlideEffect(ShapeAnimation animation, ShapeFrame frame, ushort slideIndex, ChainNode node, int startFrameIndex, int endFrameIndex, AnimationTimelineBuilder builder, bool enabled)
			: base(animation, frame, slideIndex, node, startFrameIndex, endFrameIndex, builder, enabled)
		{
			Animation = animation;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node)
		{
			base.ApplyTiming(node);
			ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
			frame.SetDepth(GetSlideIndex());
			frame.SetIsCopy(true);
			int elapsed = GetTimingFrames() - GetStartFrameIndex();
			// Progress from 1/Duration up to 1, scaled to 255: Duration 10 and elapsed 4 give 255
			// * 5 / 10 = 127.5, truncated to 127.
			int alpha = (int)(255 * (elapsed + 1) / (float)Duration);
			//自动动画，首帧如果时间为0秒的话，额外添加额一个静态的页面动画对象即可。
			ShapeFrame staticFrame;
			if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() &&
				GetIsPreview())
			{
				staticFrame = GetSlide().Clone() as ShapeFrame;
				staticFrame.SetDepth(GetSlideIndex());
				node.GetPendingValues().Add((int)GetSlideIndex());
				GetTiming().GetChildren().Add(staticFrame);
			}
			if (GetStartFrameIndex() == GetTimingFrames())
			{
				frame.SetIsFirst(true);
			}
			float top;
			if (GetIsEnabled())
			{
				frame.eggrNKdSAx(new ArgbColor(256, 256, 256, 256 - alpha));
				// (int)(0.1f * Duration) is 0 when Duration is below 10; the division then takes 1,
				// so elapsed 0 gives no lift.
				if (elapsed <= (int)(0.1f * Duration))
				{
					Rectangle slideSize = GetEasing().GetPlaybackOptions().GetStageBounds();
					// With D = 100 and Duration 20, the phase limit is 2, and elapsed 2 gives top
					// 100 * 0.1 * 20 * 2 / 2 = 200, so the offset is -200.
					top = (slideSize.Height - frame.pgCjlOVaU().MA5AoGJ5Q().Top) * 0.1f * 20 * elapsed / System.Math.Max(1, (int)(0.1f * Duration));
					float[,] bst = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };
					bst[1, 2] = -top;
                    frame.E5Kryth5gw(new TransformMatrix(bst));
				}
				else
				{
					Rectangle slideSize = GetEasing().GetPlaybackOptions().GetStageBounds();
					var nHeight = slideSize.Height;
					Rectangle rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
					// With D = 100 and Duration 20, elapsed 10 gives top 220 and offset -200 + 220
					// = 20. The divisor Duration - elapsed is 1 on the step where elapsed is
					// Duration - 1, which gives top 2200 and offset 2000.
					top = (nHeight - rectangle.Top) * 1.1f * 20 / (Duration - elapsed);

					float[,] bst =
					{
					    {1, 0, 0},
					    {0, 1, (-(GetEasing().GetPlaybackOptions().GetStageBounds().Height - frame.pgCjlOVaU().MA5AoGJ5Q().Top) * 0.1f * 20 +
					            top)},
					    {0, 0, 1}
					};

					frame.E5Kryth5gw(new TransformMatrix(bst));
                }
			}
			else
			{
				frame.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));
				if (elapsed <= (int)(0.9f * Duration))
				{
					Rectangle slideSize = GetEasing().GetPlaybackOptions().GetStageBounds();
					var slideHeigth = slideSize.Height;
					Rectangle rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
					// Enter phase: the offset runs from 20 * D at elapsed 0 down to 20 * D - 22 *
					// D = -2 * D at the phase limit; with D = 100 and Duration 20, the limit is 18
					// and offsets run from 2000 to -200.
					top = ((slideHeigth - rectangle.Top) * 1.1f * 20 * elapsed / System.Math.Max(1, (int)(0.9f * Duration)));
				    float[,] bst =
				    {
				        {1, 0, 0},
				        {0, 1, ((GetEasing().GetPlaybackOptions().GetStageBounds().Height - frame.pgCjlOVaU().MA5AoGJ5Q().Top) * 20 - top)},
				        {0, 0, 1}
				    };
					frame.E5Kryth5gw(new TransformMatrix(bst));
                }
				else
				{
					Rectangle slideSize = GetEasing().GetPlaybackOptions().GetStageBounds();
					var slideHeigth = slideSize.Height;
					Rectangle rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
					// Settle phase: with D = 100 and Duration 20, elapsed 19 gives top 200 / 1 =
					// 200 and offset -200 + 200 = 0, so the last step rests at no offset.
					top = (slideHeigth - rectangle.Top) * 0.1f * 20 / (Duration - elapsed);
                    float[,] bst =
					{
					    {1, 0, 0},
					    {0, 1, (-(GetEasing().GetPlaybackOptions().GetStageBounds().Height - frame.pgCjlOVaU().MA5AoGJ5Q().Top) * 0.1f * 20 +
					            top)},
					    {0, 0, 1}
					};
                    frame.E5Kryth5gw(new TransformMatrix(bst));
                }
			}
			frame.SetDepth(GetSlideIndex());
			node.GetChildren().Add(frame);
			if (GetTimingFrames() == EndFrameIndex)   //如果是末帧
			{
				frame.ZrggHF33y(true);
			}
		}
	}
}
