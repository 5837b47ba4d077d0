using System.Drawing;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace o
{
	/// <summary>
	/// Thin Line. The exit squeezes the shape vertically to a thin line about its centre in the
	/// first half, then widens the line while it fades out. The entrance plays the same steps
	/// backwards: a faint wide line narrows to the shape's width and then opens to its full
	/// height.
	/// </summary>
	internal sealed class fc : TimelineAnimation
	{
		/// <summary>
		/// The height of the line, as a share of the shape's height.
		/// </summary>
		private const float LineScale = 0.05f;

		/// <summary>
		/// How much wider than the shape the line grows before it is gone.
		/// </summary>
		private const float Widening = 0.5f;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal fc(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode node, int startFrame, int frameScale, AnimationTimelineBuilder builder, bool isNew) : base(animation, frame, depth, node, startFrame, frameScale, builder, isNew)
		{
			this.Animation = animation;
		}

		/// <summary>
		/// Places one copy of the shape per frame, scaled about its centre, with the alpha of
		/// that step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node)
		{
			base.ApplyTiming(node);
			ShapeFrame frame = this.GetSlide().Clone() as ShapeFrame;
			frame.SetDepth(this.GetSlideIndex());
			frame.SetIsCopy(true);
			int step = this.GetTimingFrames() - this.GetStartFrameIndex();
			// On the first frame of an exit shown with a new timeline, the shape as it stood
			// before stays in place underneath.
			if (step == 0 && this.GetIsEnabled() && this.GetIsPreview())
			{
				ShapeFrame startFrame = this.GetSlide().Clone() as ShapeFrame;
				startFrame.SetDepth(this.GetSlideIndex());
				this.GetTiming().GetChildren().Add(startFrame);
				node.GetPendingValues().Add((int)this.GetSlideIndex());
			}
			if (step == 0)
			{
				frame.SetIsFirst(true);
			}
			// How far the exit has gone: the exit runs forward, the entrance backwards and ends
			// on the whole shape.
			float progress = (float)(step + 1) / (float)this.Duration;
			if (progress > 1f)
			{
				progress = 1f;
			}
			if (!this.GetIsEnabled())
			{
				progress = 1f - progress;
			}
			float scaleX;
			float scaleY;
			int alpha;
			if (progress <= 0.5f)
			{
				scaleX = 1f;
				scaleY = 1f - (1f - LineScale) * (progress / 0.5f);
				alpha = 256;
			}
			else
			{
				float widened = (progress - 0.5f) / 0.5f;
				scaleX = 1f + Widening * widened;
				scaleY = LineScale;
				alpha = (int)(256f * (1f - widened));
			}
			Rectangle bounds = frame.pgCjlOVaU().MA5AoGJ5Q();
			int centerX = (bounds.Left + bounds.Width / 2) * 20;
			int centerY = (bounds.Top + bounds.Height / 2) * 20;
			TransformMatrix matrix = new TransformMatrix();
			matrix.PDQr6mWuZ(centerX, centerY);
			matrix.Scale(scaleX, scaleY);
			matrix.PDQr6mWuZ(-centerX, -centerY);
			frame.E5Kryth5gw(matrix);
			frame.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));
			node.GetChildren().Add(frame);
			if (this.GetTimingFrames() == this.EndFrameIndex)
			{
				frame.ZrggHF33y(true);
			}
		}
	}
}
