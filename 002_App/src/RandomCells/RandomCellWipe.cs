/*
 * Runs a random strip dissolve over a copy of the slide, with one ApplyTiming call per frame. On
 * the start frame it splits the slide bounds into one-unit rows or columns, depending on the
 * direction. On later calls strips move at random: when enabled they are removed from the visible
 * set each frame, otherwise they are added to it. The visible strips go onto a layer one depth
 * below the slide, and the slide copy is added after the layer until the end frame. The strip
 * lists and count live in fields, so calls must begin with the start frame for any strips to
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using NikwX8UyHcmooiNTV0I;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using Tree.Core;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace RandomCells
{
	internal sealed class RandomCellWipe : TimelineAnimation
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RandomCellWipe(ShapeAnimation processor, ShapeFrame position, ushort chart_index, ChainNode produce, int duration, int colors, AnimationTimelineBuilder file_based_format, bool opaque) : base(processor, position, chart_index, produce, duration, colors, file_based_format, opaque)
		{
			this.Animation = processor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode stream)
		{
			base.ApplyTiming(stream);
			// On the start frame of an enabled preview, an extra plain copy of the slide is added
			// to the timing and its slide index is recorded as pending.
			if (this.GetStartFrameIndex() == this.GetTimingFrames() && this.GetIsEnabled() && this.GetIsPreview())
			{
				ShapeFrame point = this.GetSlide().Clone() as ShapeFrame;
				if (point != null)
				{
					point.SetDepth(this.GetSlideIndex());
				}
				stream.GetPendingValues().Add((int)this.GetSlideIndex());
				this.GetTiming().GetChildren().Add(point);
			}
			// num counts frames since the start frame, so 0 is the effect's first frame.
			int num = this.GetTimingFrames() - this.GetStartFrameIndex();
			ShapeFrame point2 = this.GetSlide().Clone() as ShapeFrame;
			if (point2 != null)
			{
				point2.SetDepth(this.GetSlideIndex());
				point2.SetIsCopy(true);
			}
			ShapeFrame point3 = new ShapeFrame(this.GetEasing().GetTimeline(), true);
			point3.SetDepth((ushort)(this.GetSlideIndex() - 1));
			point3.AcYYTuLfT(this.GetSlideIndex());
			ShapeFrame layer = point3;
			if ((num == 1 && this.GetIsEnabled() && this.GetIsPreview()) || (num == 0 && (this.GetStartFrameIndex() != this.GetTimingFrames() || !this.GetIsEnabled() || !this.GetIsPreview())))
			{
				if (point2 != null)
				{
					point2.SetIsFirst(true);
				}
			}
			if (num == 0)
			{
				int color = -2800;
				if (this.GetDirectionKind() == AnimationDirectionKind.Horizontal)
				{
					this.stripCount = point2.pgCjlOVaU().MA5AoGJ5Q().Height + 1;
					// The loop runs while i <= stripCount, so Height + 2 strips are made, each
					// with its own Z from a counter that starts at -2800.
					for (int i = 0; i <= this.stripCount; i++)
					{
						this.pendingStrips.Add(this.CreateStrip(point2.pgCjlOVaU().MA5AoGJ5Q().Left, point2.pgCjlOVaU().MA5AoGJ5Q().Top + i, point2.pgCjlOVaU().MA5AoGJ5Q().Width + 1, 1, color++));
					}
				}
				else
				{
					this.stripCount = point2.pgCjlOVaU().MA5AoGJ5Q().Width + 1;
					for (int j = 0; j <= this.stripCount; j++)
					{
						this.pendingStrips.Add(this.CreateStrip(point2.pgCjlOVaU().MA5AoGJ5Q().Left + j, point2.pgCjlOVaU().MA5AoGJ5Q().Top, 1, point2.pgCjlOVaU().MA5AoGJ5Q().Height + 1, color++));
					}
				}
			}
			if (this.GetIsEnabled())
			{
				// With 101 strips and Duration 10 the bound is 101 / 9 + 1 = 12, so up to 13
				// strips are removed per frame.
				for (int k = 0; k <= this.stripCount / (this.Duration - 1) + 1; k++)
				{
					if (num == 0)
					{
						// This makes visibleStrips the same list object as pendingStrips, so later
						// removals affect both.
						this.visibleStrips = this.pendingStrips;
					}
					if (num > 0)
					{
						if (this.visibleStrips.Count <= 0)
						{
							break;
						}
						int index = this.random.Next(0, this.visibleStrips.Count);
						this.visibleStrips.RemoveAt(index);
					}
				}
			}
			else
			{
				// Here strips accumulate: with 101 strips and Duration 10 the bound is 101 / 10 +
				// 1 = 11, so up to 12 strips move into view per frame.
				for (int l = 0; l <= this.stripCount / this.Duration + 1; l++)
				{
					if (this.pendingStrips.Count <= 0)
					{
						break;
					}
					int index2 = this.random.Next(0, this.pendingStrips.Count);
					this.visibleStrips.Add(this.pendingStrips[index2]);
					this.pendingStrips.RemoveAt(index2);
				}
			}
			foreach (AnimationTarget atom in this.visibleStrips)
			{
				layer.adh().Add(atom);
			}
			if (this.GetTimingFrames() == this.EndFrameIndex && point2 != null)
			{
				point2.ZrggHF33y(true);
			}
			stream.GetChildren().Add(layer);
			// The copy joins the stream on every frame before the end frame, but on the end frame
			// only when not enabled.
			if (this.GetTimingFrames() < this.EndFrameIndex)
			{
				stream.GetChildren().Add(point2);
				return;
			}
			if (this.GetTimingFrames() == this.EndFrameIndex && !this.GetIsEnabled())
			{
				stream.GetChildren().Add(point2);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private AnimationTarget CreateStrip(int x, int y, int width, int height, int Z)
		{
			// Each strip is shifted 3 units left and widened by 2, so x 10 and width 5 cover x 7
			// up to 14; its depth is the slide index minus Z.
			Rectangle rectangle = new Rectangle(x - 3, y, width + 2, height);
			GeometryBuilder geometry = new GeometryBuilder(rectangle);
			geometry.TP2asknW9(rectangle);
			AnimationTarget result = new AnimationTarget(this.GetTiming().GetOwner(), geometry.IblHuUQNI(), true);
			result.SetDepth((ushort)(this.GetSlideIndex() - Z));
			return result;
		}

		private int stripCount;

		private List<AnimationTarget> visibleStrips = new List<AnimationTarget>();

		private List<AnimationTarget> pendingStrips = new List<AnimationTarget>();

		private Random random = new Random();
	}
}
