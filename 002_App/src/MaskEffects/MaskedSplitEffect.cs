/*
 * Renders a split effect through mask strips. CreateSplitMasks cuts the target shape's bounds into
 * six strips. Each ApplyTiming call clones every strip into a new container and scales it along
 * one axis by a factor driven by elapsed frames. When enabled the strips shrink toward zero;
 * otherwise they grow toward full size. After the base ApplyTiming runs, the container (one depth
 * below the cloned slide frame) and the clone are added to the chain node.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.PowerPoint;
using Presentation.Animation;
using Presentation.Animation.Timeline;
using PowerPointAnimation;
using Tree.Core;
using GCepuF1CVHTNGsGjMrE;
using j6ijDNjxnyarhpxCYDG;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using NikwX8UyHcmooiNTV0I;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace MaskEffects
{
	internal sealed class MaskedSplitEffect : TimelineAnimation
	{
		/// <summary>
		/// Strip templates: ApplyTiming transforms only clones of these, so the stored targets keep
		/// their original geometry.
		/// </summary>
		private List<AnimationTarget> masks;

		internal List<AnimationTarget> Masks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.masks;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.masks = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MaskedSplitEffect(ShapeAnimation animation, ShapeFrame shapeFrame, List<AnimationTarget> masks, ushort depthId, ChainNode parent, int startIndex, int endIndex, AnimationTimelineBuilder builder, bool enabled)
            : base(animation, shapeFrame, depthId, parent, startIndex, endIndex, builder, enabled)
		{
			this.Animation = animation;
			this.masks = masks;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(ChainNode node)
		{
			base.ApplyTiming(node);
			ShapeFrame frame = this.GetSlide().Clone() as ShapeFrame;
			if (frame != null)
			{
				frame.SetDepth(this.GetSlideIndex());
				frame.SetIsCopy(true);
			}
			ShapeFrame container = new ShapeFrame(this.GetEasing().GetTimeline(), true);
			container.SetDepth((ushort)(this.GetSlideIndex() - 1));
			container.AcYYTuLfT(this.GetSlideIndex());
			if (this.GetStartFrameIndex() == this.GetTimingFrames() && this.GetIsEnabled() && this.GetIsPreview())
			{
				ShapeFrame placeholder = this.GetSlide().Clone() as ShapeFrame;
				if (placeholder != null)
				{
					placeholder.SetDepth(this.GetSlideIndex());
				}
				node.GetPendingValues().Add((int)this.GetSlideIndex());
				this.GetTiming().GetChildren().Add(placeholder);
			}
			foreach (AnimationTarget mask in this.masks)
			{
				AnimationTarget target = mask.Clone() as AnimationTarget;
				if (this.GetStartFrameIndex() == this.GetTimingFrames())
				{
					if (frame != null)
					{
						frame.SetIsFirst(true);
					}
					if (target != null)
					{
						target.SetIsFirst(true);
					}
				}
				// When enabled, first-frame flags are also set one frame later, so both the
				// opening frame and the next one are marked.
				if (this.GetStartFrameIndex() == this.GetTimingFrames() - 1 && this.GetIsEnabled())
				{
					if (frame != null)
					{
						frame.SetIsFirst(true);
					}
					if (target != null)
					{
						target.SetIsFirst(true);
					}
				}
				// With Duration 10, timing minus start 0 gives 0.9 when enabled and 0.1 otherwise;
				// at timing minus start 9 these reach 0 and 1.
				float scale = this.GetIsEnabled() ? (1f - 1f / (float)this.Duration * (float)(this.GetTimingFrames() - this.GetStartFrameIndex() + 1)) : (1f / (float)this.Duration * (float)(this.GetTimingFrames() - this.GetStartFrameIndex() + 1));
				AnimationDirectionKind kind = this.GetDirectionKind();
				float[,] matrix;
				// For an even size, each case scales about a fixed edge: Vertical keeps Top fixed,
				// Horizontal and every other kind keep Left fixed, and Left keeps the right edge
				// fixed.
				switch (kind)
				{
				case AnimationDirectionKind.Vertical:
					matrix = new float[,]
					{
						{
							1f,
							0f,
							0f
						},
						{
							0f,
							scale,
							((float)target.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - scale) + ((float)target.pgCjlOVaU().MA5AoGJ5Q().Height - (float)target.pgCjlOVaU().MA5AoGJ5Q().Height * scale) / 2f - (1f - scale) * (float)(target.pgCjlOVaU().MA5AoGJ5Q().Height / 2)) * 20f
						},
						{
							0f,
							0f,
							1f
						}
					};
					break;
				case AnimationDirectionKind.Horizontal:
					matrix = new float[,]
					{
						{
							scale,
							0f,
							((float)target.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - scale) + ((float)target.pgCjlOVaU().MA5AoGJ5Q().Width - (float)target.pgCjlOVaU().MA5AoGJ5Q().Width * scale) / 2f - (1f - scale) * (float)(target.pgCjlOVaU().MA5AoGJ5Q().Width / 2)) * 20f
						},
						{
							0f,
							1f,
							0f
						},
						{
							0f,
							0f,
							1f
						}
					};
					break;
				// Adding the half size shifts by (1-scale)*Width more: Left 40, Width 60 and scale
				// 0.5 give (20+15+15)*20 = 1000 against 400 for Horizontal, so Left+Width maps
				// onto itself.
				case AnimationDirectionKind.Left:
					matrix = new float[,]
					{
						{
							scale,
							0f,
							((float)target.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - scale) + ((float)target.pgCjlOVaU().MA5AoGJ5Q().Width - (float)target.pgCjlOVaU().MA5AoGJ5Q().Width * scale) / 2f + (1f - scale) * (float)(target.pgCjlOVaU().MA5AoGJ5Q().Width / 2)) * 20f
						},
						{
							0f,
							1f,
							0f
						},
						{
							0f,
							0f,
							1f
						}
					};
					break;
				default:
					matrix = new float[,]
					{
						{
							scale,
							0f,
							((float)target.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - scale) + ((float)target.pgCjlOVaU().MA5AoGJ5Q().Width - (float)target.pgCjlOVaU().MA5AoGJ5Q().Width * scale) / 2f - (1f - scale) * (float)(target.pgCjlOVaU().MA5AoGJ5Q().Width / 2)) * 20f
						},
						{
							0f,
							1f,
							0f
						},
						{
							0f,
							0f,
							1f
						}
					};
					break;
				}
				target.E5Kryth5gw(new TransformMatrix(matrix));
				container.adh().Add(target);
				// These flags are set inside the loop, so with an empty mask list neither is set.
				if (this.GetTimingFrames() == this.EndFrameIndex)
				{
					if (frame != null)
					{
						frame.ZrggHF33y(true);
					}
					container.ZrggHF33y(true);
				}
			}
			node.GetChildren().Add(container);
			node.GetChildren().Add(frame);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<AnimationTarget> CreateSplitMasks(ShapeAnimation animation, TransitionContext context, ushort baseDepth)
		{
			List<AnimationTarget> result = new List<AnimationTarget>();
			// Horizontal direction stacks six full-width strips top to bottom; any other direction
			// lays six full-height columns left to right.
			for (int index = 1; index <= 6; index++)
			{
				float stripHeight = (float)animation.GetTargetShape().Height / 6f;
				float stripWidth = (float)animation.GetTargetShape().Width / 6f;
				float left = (float)((int)animation.GetTargetShape().Left);
				float top = (float)((int)animation.GetTargetShape().Top);
				float width = (float)((int)animation.GetTargetShape().Width);
				float height = (float)((int)animation.GetTargetShape().Height);
				if (animation.GetDirection() == MsoAnimDirection.msoAnimDirectionHorizontal)
				{
					top = (float)((int)(animation.GetTargetShape().Top + stripHeight * (float)(index - 1)));
					// Each strip is one unit larger than the spacing, so neighbours overlap:
					// Height 120 gives strips 21 tall starting at Top, Top+20, Top+40, and so on,
					// after truncation.
					height = stripHeight + 1f;
				}
				else
				{
					left = (float)((int)(animation.GetTargetShape().Left + stripWidth * (float)(index - 1)));
					width = stripWidth + 1f;
				}
				Rectangle rectangle = new Rectangle((int)left, (int)top, (int)width, (int)height);
				GeometryBuilder geometryBuilder = new GeometryBuilder(rectangle);
				geometryBuilder.TP2asknW9(rectangle);
				AnimationTarget mask = new AnimationTarget(context, geometryBuilder.IblHuUQNI(), true);
				mask.SetDepth(context.yk().NextIdFor(IdCategory.Mask));
				// This later call gives the strips depths baseDepth-2 down to baseDepth-7, so each
				// successive strip sits lower.
				mask.SetDepth((ushort)((int)baseDepth - index - 1));
				result.Add(mask);
			}
			return result;
		}
	}
}
