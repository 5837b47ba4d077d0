/*
 * Holds a path animation's end state for a fixed two-step span. The constructor fixes the span's
 * end from the start index, and Duration and EndFrameIndex are overridden to report that span
 * instead of the endFrameIndex passed to the base. Each ApplyTiming call appends a copy of the
 * slide frame to the active timing's children, and flags it with ZrggHF33y and SetIsFirst on the
 * span's last step. In preview, on the start step, it also adds one extra non-copy clone to the
 * timing's children.
 */
using JSgOr1t5ergTLo1b61R;

namespace HoldTransitions2
{
	using ShapeAnimation = Presentation.Animation.ShapeAnimation;
	using TimelineAnimation = Presentation.Animation.Timeline.TimelineAnimation;
	using ChainNode = Tree.Core.ChainNode;
	using AnimationTimelineBuilder = PowerPointAnimation.AnimationTimelineBuilder;
    /// <summary>
    /// 此类表示Path动画的终点对象
    /// </summary>
	internal sealed class HoldEffect : TimelineAnimation
	{
		private int holdEndFrameIndex;
		private int holdDuration = 2;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal HoldEffect(ShapeAnimation animation, ShapeFrame frame, ushort slideIndex, ChainNode node, int startFrameIndex, int endFrameIndex, AnimationTimelineBuilder builder, bool enabled)
			: base(animation, frame, slideIndex, node, startFrameIndex, endFrameIndex, builder, enabled)
		{
			Animation = animation;
			// Last step of the hold, inclusive: start 30 with the two-step hold gives 31.
			holdEndFrameIndex = startFrameIndex + holdDuration - 1;
		}

		internal override int Duration
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return holdDuration;
			}
		}

		internal override int EndFrameIndex
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return holdEndFrameIndex;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node)
		{
			base.ApplyTiming(node);
			ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
			frame.SetDepth(GetSlideIndex());
			frame.SetIsCopy(true);
			//自动动画，首帧如果时间为0秒的话，额外添加额一个静态的页面动画对象即可。
			if (GetIsPreview() && GetStartFrameIndex() == GetTimingFrames())
			{
				ShapeFrame staticFrame = GetSlide().Clone() as ShapeFrame;
				staticFrame.SetDepth(GetSlideIndex());
				GetTiming().GetChildren().Add(staticFrame);
			}
			if (GetTimingFrames() == EndFrameIndex)
			{
				frame.ZrggHF33y(true);
				frame.SetIsFirst(true);
			}
			GetActiveTiming().GetChildren().Add(frame);
		}
	}
}
