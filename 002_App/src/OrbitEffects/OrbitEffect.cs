/*
 * Renders one frame of an effect that scales a cloned shape about its centre while moving it along
 * a half circle whose radius is the shape's Top times 20. ApplyTiming counts k from the start
 * frame. For each frame before Duration - 1 it builds a scale-and-translate matrix, then adds the
 * clone to the node's children. GetIsEnabled picks the direction of both the zoom and the sweep.
 */
using System;
using System.Runtime.CompilerServices;

namespace OrbitEffects
{
/// <summary>
/// 效果接口
/// </summary>
	internal sealed class OrbitEffect : Presentation.Animation.Timeline.TimelineAnimation
	{
		/// <summary>
		/// 根据参数构造效果接口
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal OrbitEffect(Presentation.Animation.ShapeAnimation e, JSgOr1t5ergTLo1b61R.ShapeFrame m, ushort spid, Tree.Core.ChainNode s, int st, int et, PowerPointAnimation.AnimationTimelineBuilder aValue, bool flag) : base(e, m, spid, s, st, et, aValue, flag)
		{
			this.Animation = e;
		}

		/// <summary>
		/// 中心如圆形轨迹效果的播放
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(Tree.Core.ChainNode e)
		{
			base.ApplyTiming(e);
			var shape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
			if (shape != null)
			{
				shape.SetDepth(base.GetSlideIndex());
				shape.SetIsCopy(true);
			}

			int playCounts = base.GetTimingFrames() - base.GetStartFrameIndex();
			if (playCounts == 0 && base.GetIsEnabled() && base.GetIsPreview())
			{
				var newShape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
				if (newShape != null)
				{
					newShape.SetDepth(base.GetSlideIndex());
				}
				e.GetPendingValues().Add(base.GetSlideIndex());
				base.GetTiming().GetChildren().Add(newShape);
			}

			if (playCounts == 0 && shape != null)
			{
				shape.SetIsFirst(true);
			}

			if (playCounts < Duration - 1)
			{
				float zoomVal;
				if (base.GetIsEnabled())
				{
					// With Duration 10, k 0 gives 1.1 when enabled and 1.9 otherwise. At k 8 the
					// two branches give 1.9 and 1.1.
					zoomVal = 1 + (1f / this.Duration) * (playCounts + 1);
				}
				else
				{
					zoomVal = 2 - (1f / this.Duration) * (playCounts + 1);
				}

				if (shape != null)
				{
					// These offsets keep the rectangle's centre fixed under zoom z: z * (Left +
					// W/2) + Left * (1 - z) + W * (1 - z) / 2 equals Left + W/2, all scaled by 20.
					float offsetX = (shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1 - zoomVal) + (shape.pgCjlOVaU().MA5AoGJ5Q().Width - shape.pgCjlOVaU().MA5AoGJ5Q().Width * zoomVal) / 2) * 20;
					float offsetY = (shape.pgCjlOVaU().MA5AoGJ5Q().Top * (1 - zoomVal) + (shape.pgCjlOVaU().MA5AoGJ5Q().Height - shape.pgCjlOVaU().MA5AoGJ5Q().Height * zoomVal) / 2) * 20;
					float handtopos = 0;
					if (base.GetIsEnabled())
					{
						// The angle moves 180 / Duration degrees per frame. It starts at 90 and
						// falls when enabled, and starts at -90 and rises otherwise.
						handtopos = 90 - (180f / Duration * playCounts);
					}
					else
					{
						handtopos = -90 + (180f / Duration * playCounts);
					}

					float angle = (float)(handtopos * Math.PI / 180);
					float x = shape.pgCjlOVaU().MA5AoGJ5Q().Top * 20 * (float)Math.Cos(angle) + offsetX;
					float x1 = shape.pgCjlOVaU().MA5AoGJ5Q().Top * 20;
					float x2 = shape.pgCjlOVaU().MA5AoGJ5Q().Top * 20 * (float)Math.Sin(angle);
					// At 90 degrees the extra shift is zero, and at 0 degrees it equals the radius
					// in both x and y. The shift therefore traces a half circle of radius Top *
					// 20.
					float y = x1 - x2 + offsetY;
					float[,] value = new float[3, 3];
					value[0, 0] = zoomVal;
					value[0, 2] = x;
					value[1, 1] = zoomVal;
					value[1, 2] = y;
					value[2, 2] = 1;
					shape.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(value));
				}
			}

			// When enabled, the frame k = Duration - 1 adds no clone. When not enabled, that
			// frame's clone is added without any matrix.
			if (!base.GetIsEnabled())
			{
				if (shape != null)
				{
					shape.SetDepth(base.GetSlideIndex());
					e.GetChildren().Add(shape);
				}
			}
			else if (playCounts != Duration - 1)
			{
				if (shape != null)
				{
					shape.SetDepth(base.GetSlideIndex());
					e.GetChildren().Add(shape);
				}
			}

			if (base.GetTimingFrames() == base.EndFrameIndex && shape != null)
			{
				shape.ZrggHF33y(true);
			}
		}
	}

}
