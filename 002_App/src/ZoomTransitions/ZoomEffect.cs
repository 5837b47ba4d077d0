/*
 * Each ApplyTiming call emits one copy of the slide frame scaled horizontally by a factor eInOut
 * that tracks the step's progress. The factor shrinks from (Duration - 1) / Duration to 0 when
 * enabled, and grows from 1 / Duration to 1 otherwise. A translation in the same TransformMatrix
 * keeps the frame rectangle's horizontal centre in place. On the start step the copy is flagged
 * first, and in preview with the effect enabled the slide index is recorded and a static clone is
 * added. The step at EndFrameIndex gets ZrggHF33y.
 */
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;

namespace ZoomTransitions
{
	using System.Drawing;
	using ShapeAnimation = Presentation.Animation.ShapeAnimation;
	using TimelineAnimation = Presentation.Animation.Timeline.TimelineAnimation;
	using ChainNode = Tree.Core.ChainNode;
	using AnimationTimelineBuilder = PowerPointAnimation.AnimationTimelineBuilder;
    /// <summary>
    /// 此类表示“擦除"动画效果。
    /// </summary>
    internal sealed class ZoomEffect : TimelineAnimation
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ZoomEffect(ShapeAnimation animation, ShapeFrame frame, ushort slideIndex, ChainNode node, int startFrameIndex, int endFrameIndex, AnimationTimelineBuilder builder, bool enabled)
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
			ShapeFrame staticFrame;
			//自动动画，首帧如果时间为0秒的话，额外添加额一个静态的页面动画对象即可。
			if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() &&
				GetIsPreview())
			{
				staticFrame = GetSlide().Clone() as ShapeFrame;
				staticFrame.SetDepth(GetSlideIndex());
				node.GetPendingValues().Add((int)GetSlideIndex());
                GetTiming().GetChildren().Add(staticFrame);
			}
			if (elapsed == 0)
			{
				frame.SetIsFirst(true);
			}

			float eInOut;
			if (GetIsEnabled())
			{
			    float width1 = 1;
			    Rectangle rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
			    var revealedWidth = rectangle.Width / (float)Duration * (elapsed + 1);
			    Rectangle rectangle1 = frame.pgCjlOVaU().MA5AoGJ5Q();
			    // revealedWidth / Width reduces to (elapsed + 1) / Duration: Duration 4 and
			    // elapsed 1 give 0.5; a zero-width rectangle gives NaN, since this is float
			    // division.
			    eInOut = width1 - revealedWidth / rectangle1.Width;
			}
			else
			{
			    Rectangle rectangle = frame.pgCjlOVaU().MA5AoGJ5Q();
			    var revealedWidth = rectangle.Width / (float)Duration * (elapsed + 1);
			    Rectangle rectangle1 = frame.pgCjlOVaU().MA5AoGJ5Q();
			    eInOut = revealedWidth / rectangle1.Width;
			}

		    // Row 0, column 2 is the x translation: with Left 100, Width 200 and eInOut 0.5 it is
		    // (50 + 50) * 20 = 2000, and the centre 200, at 20 units per rectangle unit 4000, maps
		    // to 0.5 * 4000 + 2000 = 4000.
		    float[,] bst =
		    {
		        {eInOut, 0, (frame.pgCjlOVaU().MA5AoGJ5Q().Left * (1 - eInOut) + (
		                                                           frame.pgCjlOVaU().MA5AoGJ5Q().Width - frame.pgCjlOVaU().MA5AoGJ5Q().Width * eInOut) /
		                                                       2f) * 20},
		        {0, 1, 0},
		        {0, 0, 1}
		    };
		    frame.E5Kryth5gw(new TransformMatrix(bst));

		    frame.SetDepth(GetSlideIndex());
			node.GetChildren().Add(frame);
			if (GetTimingFrames() == EndFrameIndex)   //如果是末帧
			{
				frame.ZrggHF33y(true);
			}
		}
	}
}
