using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using MtkQ65459tmeDsgyXGA;
using PowerPointAnimation;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using Tree.Core;

namespace ndqeAyjqMOSNaPRX9en
{
	/// <summary>
	/// Light Speed. The entrance flies the shape in from the right edge of the stage, slanted
	/// forward and fading in, slowing down as it arrives; in the last part of the effect the
	/// slant swings back past upright and settles. The exit runs off to the right edge,
	/// speeding up, slanting and fading out.
	/// </summary>
	internal sealed class jVnxChjh6UdlFvvVQ6N : TimelineAnimation
	{
		/// <summary>
		/// The share of the effect the entrance spends moving; the rest settles the slant.
		/// </summary>
		private const float MovingPart = 0.6f;

		/// <summary>
		/// The slant at the start of the entrance (and the end of the exit), in degrees.
		/// </summary>
		private const float Slant = 30f;

		/// <summary>
		/// The largest slant of the swing back while the entrance settles, in degrees.
		/// </summary>
		private const float Rebound = 10f;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal jVnxChjh6UdlFvvVQ6N(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode node, int startFrame, int frameScale, AnimationTimelineBuilder builder, bool isNew) : base(animation, frame, depth, node, startFrame, frameScale, builder, isNew)
		{
			this.Animation = animation;
		}

		/// <summary>
		/// Places one copy of the shape per frame with its offset, slant and alpha for that step.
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
			float progress = (float)(step + 1) / (float)this.Duration;
			if (progress > 1f)
			{
				progress = 1f;
			}
			Rectangle bounds = frame.pgCjlOVaU().MA5AoGJ5Q();
			// The way to the right edge of the stage, from the shape's left edge.
			float distance = this.GetEasing().GetPlaybackOptions().GetStageBounds().Width - bounds.Left;
			float offset;
			float slant;
			int alpha;
			if (this.GetIsEnabled())
			{
				// Exit: speeds up toward the edge while the slant grows and the shape fades.
				offset = distance * progress * progress;
				slant = -Slant * progress;
				alpha = (int)(256f * (1f - progress));
			}
			else if (progress <= MovingPart)
			{
				// Entrance: slows down as it arrives, straightening and fading in on the way.
				float moved = progress / MovingPart;
				offset = distance * (1f - moved) * (1f - moved);
				slant = -Slant * (1f - moved);
				alpha = (int)(256f * moved);
			}
			else
			{
				// Entrance, in place: the slant swings back past upright and returns to zero.
				float settled = (progress - MovingPart) / (1f - MovingPart);
				offset = 0f;
				slant = Rebound * (float)Math.Sin(Math.PI * settled);
				alpha = 256;
			}
			// The slant leans the shape about its centre; the offset moves it along the x axis.
			int centerX = (bounds.Left + bounds.Width / 2) * 20;
			int centerY = (bounds.Top + bounds.Height / 2) * 20;
			TransformMatrix matrix = new TransformMatrix();
			matrix.Translate((int)Math.Round(offset * 20f), 0);
			matrix.PDQr6mWuZ(centerX, centerY);
			matrix.Skew(slant, 0.0);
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
