/*
 * Each ApplyTiming call emits one tinted copy of the slide frame for the current timing step. It
 * clones the slide frame, marks it as a copy at the slide's depth, and sets alpha 100, or 255 on
 * the step where elapsed equals Duration - 1. It then appends the copy to the given node's
 * children. The start step is flagged with SetIsFirst and the step at EndFrameIndex with
 * ZrggHF33y.
 */
using JSgOr1t5ergTLo1b61R;
using MtkQ65459tmeDsgyXGA;

namespace FadeTransitions2
{
	using ShapeAnimation = Presentation.Animation.ShapeAnimation;
	using TimelineAnimation = Presentation.Animation.Timeline.TimelineAnimation;
	using ChainNode = Tree.Core.ChainNode;
	using AnimationTimelineBuilder = PowerPointAnimation.AnimationTimelineBuilder;
    /// <summary>
    /// 此类表示“消隐”动画效果（适用于非path动画）。
    /// </summary>
	internal sealed class FadeEffect : TimelineAnimation
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal FadeEffect(ShapeAnimation animation, ShapeFrame frame, ushort slideIndex, ChainNode node, int startFrameIndex, int endFrameIndex, AnimationTimelineBuilder builder, bool enabled)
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
			// Steps since the effect began; with start 10 and Duration 5, timing frame 14 gives 4,
			// the final step, which takes alpha 255.
			int elapsed = GetTimingFrames() - GetStartFrameIndex();
			if (GetTimingFrames() == GetStartFrameIndex())
			{
				frame.SetIsFirst(true);
			}
			int alpha = 100;
			if (elapsed == Duration - 1)   //如果是最后一帧
			{
				alpha = 255;
			}
			frame.SetDepth(GetSlideIndex());
			frame.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));
			node.GetChildren().Add(frame);
			if (GetTimingFrames() == EndFrameIndex)   //如果是末帧
			{
				frame.ZrggHF33y(true);
			}
		}
	}
}
