/*
 * Builds a box-shaped or four-bar mask for each timeline frame of a shape animation. ApplyTiming
 * first runs the base timing and clones the slide frame. It then creates a mask frame one depth
 * below the clone and fills it with rectangles whose size is interpolated from the frame offset.
 * Finally it appends the mask, and while the effect runs the clone, to the chain node.
 * GetIsEnabled and GetDirectionKind together choose between the bars and the box, and whether the
 * shape grows or shrinks.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using NikwX8UyHcmooiNTV0I;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using Tree.Core;
using Zix6hlXqDPEU6kUkrKU;
using ZDlyGFHDLIyIC3Mnub4;

namespace Effects.Shapes2
{
	internal sealed class ShapeEffect : TimelineAnimation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ShapeEffect(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode node, int startFrame, int endFrame, AnimationTimelineBuilder timelineBuilder, bool isEntry) : base(animation, frame, depth, node, startFrame, endFrame, timelineBuilder, isEntry)
		{
			this.Animation = animation;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node)
		{
			base.ApplyTiming(node);
			// Only in an enabled preview, and only at the first timeline frame, is an extra copy
			// of the slide frame inserted here. Its slide index is also queued in the node's
			// pending values.
			if (this.GetStartFrameIndex() == this.GetTimingFrames() && this.GetIsEnabled() && this.GetIsPreview())
			{
				ShapeFrame startFrame = this.GetSlide().Clone() as ShapeFrame;
				if (startFrame != null)
				{
					startFrame.SetDepth((ushort)this.GetSlideIndex());
				}
				node.GetPendingValues().Add((int)this.GetSlideIndex());
				this.GetTiming().GetChildren().Add(startFrame);
			}
			// This is the frame's offset from the start frame, so it is 0 on the first frame.
			int frameOffset = this.GetTimingFrames() - this.GetStartFrameIndex();
			// Each call works on a fresh clone at the slide's depth, marked as a copy, and the
			// mask sits one depth lower.
			ShapeFrame currentFrame = this.GetSlide().Clone() as ShapeFrame;
			if (currentFrame != null)
			{
				currentFrame.SetDepth((ushort)this.GetSlideIndex());
				currentFrame.SetIsCopy(true);
			}
			ShapeFrame maskFrame = new ShapeFrame(this.GetEasing().GetTimeline(), true);
			maskFrame.SetDepth((ushort)(this.GetSlideIndex() - 1));
			maskFrame.AcYYTuLfT(this.GetSlideIndex());
			// The first animated clone is flagged at offset 1 in an enabled preview, because the
			// inserted copy took offset 0. In every other case it is flagged at offset 0.
			if ((frameOffset == 1 && this.GetIsEnabled() && this.GetIsPreview()) || (frameOffset == 0 && (this.GetStartFrameIndex() != this.GetTimingFrames() || !this.GetIsEnabled() || !this.GetIsPreview())))
			{
				if (currentFrame != null)
				{
					currentFrame.SetIsFirst(true);
				}
			}
			int barHeight;
			int barWidth;
			// Enabled Out and disabled In use four edge bars, while the other two combinations use
			// the centred box below. Bars are built only while frameOffset is below Duration - 1,
			// so the last frame gets no bars. For a non-negative offset this also keeps the
			// divisor at 1 or more.
			if ((this.GetIsEnabled() && this.GetDirectionKind() == AnimationDirectionKind.Out) || (!this.GetIsEnabled() && this.GetDirectionKind() == AnimationDirectionKind.In))
			{
				if (frameOffset < this.Duration - 1)
				{
					if (frameOffset == 0)
					{
						barHeight = 1;
						barWidth = 1;
					}
					else if (this.GetIsEnabled() && this.GetDirectionKind() == AnimationDirectionKind.Out)
					{
						// The step is half the frame size divided by Duration - 1, truncated
						// before it is multiplied. Bars therefore shrink from half the frame, for
						// example height 540 and Duration 10 give a step of 30, so offset 2 gives
						// 270 - 90 = 180.
						barHeight = (int)((float)currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height / 2f) - (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height / 2f / (this.Duration - 1)) * (frameOffset + 1);
						barWidth = (int)((float)currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f) - (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (this.Duration - 1)) * (frameOffset + 1);
					}
					else
					{
						// For disabled In the bars grow by the same step instead, for example 30 *
						// 3 = 90 at offset 2.
						barHeight = (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height / 2f / (this.Duration - 1)) * (frameOffset + 1);
						barWidth = (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (this.Duration - 1)) * (frameOffset + 1);
					}
					int topLeft = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Left;
					int topTop = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Top;
					int topWidth = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width;
					int topHeight = barHeight;
					// Each bar side is clamped to at least 1 so that no rectangle is empty.
					if (topWidth < 1)
					{
						topWidth = 1;
					}
					if (topHeight < 1)
					{
						topHeight = 1;
					}
					Rectangle topRect = new Rectangle(topLeft, topTop, topWidth, topHeight);
					GeometryBuilder topGeometry = new GeometryBuilder(topRect);
					topGeometry.TP2asknW9(topRect);
					AnimationTarget topBar = new AnimationTarget(this.GetTiming().GetOwner(), topGeometry.IblHuUQNI(), true);
					// The four bars take depths slideIndex - 2 through slideIndex - 5, all below
					// the mask frame.
					topBar.SetDepth((ushort)(this.GetSlideIndex() - 2));
					int bottomLeft = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Left;
					// The bottom bar is anchored to the frame's bottom edge, and the right bar is
					// anchored to the right edge in the same way.
					int bottomTop = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Top + currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height - barHeight;
					int bottomWidth = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width;
					int bottomHeight = barHeight;
					if (bottomWidth < 1)
					{
						bottomWidth = 1;
					}
					if (bottomHeight < 1)
					{
						bottomHeight = 1;
					}
					Rectangle bottomRect = new Rectangle(bottomLeft, bottomTop, bottomWidth, bottomHeight);
					GeometryBuilder bottomGeometry = new GeometryBuilder(bottomRect);
					bottomGeometry.TP2asknW9(bottomRect);
					AnimationTarget bottomBar = new AnimationTarget(this.GetTiming().GetOwner(), bottomGeometry.IblHuUQNI(), true);
					bottomBar.SetDepth((ushort)(this.GetSlideIndex() - 3));
					int leftLeft = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Left;
					int leftTop = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Top;
					int leftWidth = barWidth;
					int leftHeight = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height;
					if (leftWidth < 1)
					{
						leftWidth = 1;
					}
					if (leftHeight < 1)
					{
						leftHeight = 1;
					}
					Rectangle leftRect = new Rectangle(leftLeft, leftTop, leftWidth, leftHeight);
					GeometryBuilder leftGeometry = new GeometryBuilder(leftRect);
					leftGeometry.TP2asknW9(leftRect);
					AnimationTarget leftBar = new AnimationTarget(this.GetTiming().GetOwner(), leftGeometry.IblHuUQNI(), true);
					leftBar.SetDepth((ushort)(this.GetSlideIndex() - 4));
					int rightLeft = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Left + currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width - barWidth;
					int rightTop = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Top;
					int rightWidth = barWidth;
					int rightHeight = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height;
					if (rightWidth < 1)
					{
						rightWidth = 1;
					}
					if (rightHeight < 1)
					{
						rightHeight = 1;
					}
					Rectangle rightRect = new Rectangle(rightLeft, rightTop, rightWidth, rightHeight);
					GeometryBuilder rightGeometry = new GeometryBuilder(rightRect);
					rightGeometry.TP2asknW9(rightRect);
					AnimationTarget rightBar = new AnimationTarget(this.GetTiming().GetOwner(), rightGeometry.IblHuUQNI(), true);
					rightBar.SetDepth((ushort)(this.GetSlideIndex() - 5));
					maskFrame.adh().Add(topBar);
					maskFrame.adh().Add(bottomBar);
					maskFrame.adh().Add(leftBar);
					maskFrame.adh().Add(rightBar);
				}
			}
			else
			{
				int insetY;
				int insetX;
				// For enabled In the inset grows, so the centred box shrinks. For disabled Out the
				// inset falls from half the size, so the box grows. With height 540, Duration 10
				// and offset 2, the box is 360 high in the first case and 180 in the second.
				if (this.GetIsEnabled() && this.GetDirectionKind() == AnimationDirectionKind.In)
				{
					insetY = (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height / 2f / (this.Duration - 1)) * (frameOffset + 1);
					insetX = (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (this.Duration - 1)) * (frameOffset + 1);
				}
				else
				{
					insetY = (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height / 2f) - (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height / 2f / (this.Duration - 1)) * (frameOffset + 1);
					insetX = (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f) - (int)(currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width / 2f / (this.Duration - 1)) * (frameOffset + 1);
				}
				int centerLeft = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Left + insetX;
				int centerTop = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Top + insetY;
				int centerWidth = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Width - 2 * insetX;
				int centerHeight = currentFrame.pgCjlOVaU().MA5AoGJ5Q().Height - 2 * insetY;
				// A collapsed or negative size becomes 1 so that the box stays non-empty.
				if (centerWidth <= 1)
				{
					centerWidth = 1;
				}
				if (centerHeight <= 1)
				{
					centerHeight = 1;
				}
				Rectangle centerRect = new Rectangle(centerLeft, centerTop, centerWidth, centerHeight);
				GeometryBuilder centerGeometry = new GeometryBuilder(centerRect);
				centerGeometry.TP2asknW9(centerRect);
				AnimationTarget centerBox = new AnimationTarget(this.GetTiming().GetOwner(), centerGeometry.IblHuUQNI(), true);
				centerBox.SetDepth((ushort)(this.GetSlideIndex() - 2));
				maskFrame.adh().Add(centerBox);
			}
			if (this.GetTimingFrames() == this.EndFrameIndex && currentFrame != null)
			{
				currentFrame.ZrggHF33y(true);
			}
			// The mask is appended on every frame. Before the end frame the clone is appended
			// after it, and at the end frame the clone is added only when the effect is disabled.
			node.GetChildren().Add(maskFrame);
			if (this.GetTimingFrames() < this.EndFrameIndex)
			{
				node.GetChildren().Add(currentFrame);
				return;
			}
			if (this.GetTimingFrames() == this.EndFrameIndex && !this.GetIsEnabled())
			{
				node.GetChildren().Add(currentFrame);
			}
		}
	}
}
