/*
 * Renders one frame of a horizontal stretch effect with a fade. ApplyTiming clones the slide's
 * shape frame and scales only its width about its horizontal centre. It sets alpha and first or
 * last frame flags, then adds the clone to the node's children. When GetIsEnabled is true the
 * width narrows from 1 toward 0.7 and alpha counts down; otherwise it widens from 0.7 to 1 and
 * alpha counts up.
 */
using System.Runtime.CompilerServices;

namespace WipeEffects
{
/// <summary>
/// 效果接口
/// </summary>
	internal sealed class WipeEffect : Presentation.Animation.Timeline.TimelineAnimation
	{
		/// <summary>
		/// 根据参数构造效果接口
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WipeEffect(Presentation.Animation.ShapeAnimation e, JSgOr1t5ergTLo1b61R.ShapeFrame m, ushort spid, Tree.Core.ChainNode s, int st, int et, PowerPointAnimation.AnimationTimelineBuilder aValue, bool flag) : base(e, m, spid, s, st, et, aValue, flag)
		{
			this.Animation = e;
		}

		/// <summary>
		/// 横向扩展进入动画效果的播放
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(Tree.Core.ChainNode e)
		{
			base.ApplyTiming(e);
			var shape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
			shape.SetDepth(base.GetSlideIndex());
			shape.SetIsCopy(true);
			int playCounts = base.GetTimingFrames() - base.GetStartFrameIndex();
			int alpha = (int)((float)(255 * (playCounts + 1)) / (float)Duration);
			if (base.GetStartFrameIndex() == base.GetTimingFrames() && base.GetIsEnabled() && base.GetIsPreview())
			{
				var newShape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
				newShape.SetDepth(base.GetSlideIndex());
				base.GetTiming().GetChildren().Add(newShape);
				e.GetPendingValues().Add(base.GetSlideIndex());
			}

			float zoomVal;
			if (base.GetIsEnabled())
			{
				float readyToScale = 1f;
				// The width cancels, leaving 0.3 * (k + 1) / Duration. Duration 10 and k 9 give
				// 0.3, so the other branch reaches 0.7 + 0.3 = 1.
				zoomVal = ((float)shape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)Duration) * (float)(0.3 * (playCounts + 1)) / (float)shape.pgCjlOVaU().MA5AoGJ5Q().Width;
				zoomVal = readyToScale - zoomVal;
			}
			else
			{
				float readyToScale = 0.7f;
				zoomVal = ((float)shape.pgCjlOVaU().MA5AoGJ5Q().Width / (float)Duration) * (float)(0.3 * (playCounts + 1)) / (float)shape.pgCjlOVaU().MA5AoGJ5Q().Width;
				zoomVal = readyToScale + zoomVal;
			}

			float[,] value = new float[3, 3];
			value[0, 0] = zoomVal;
			// Left * (1 - z) + (W - W * z) / 2 keeps the horizontal centre in place, while the y
			// row stays identity.
			value[0, 2] = (float)(shape.pgCjlOVaU().MA5AoGJ5Q().Left * (1 - zoomVal) + (shape.pgCjlOVaU().MA5AoGJ5Q().Width - shape.pgCjlOVaU().MA5AoGJ5Q().Width * zoomVal) / 2) * 20;
			value[1, 1] = 1;
			value[2, 2] = 1;
			shape.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(value));
			if (playCounts == 0)
			{
				shape.SetIsFirst(true);
			}
			if (base.GetTimingFrames() == base.EndFrameIndex)
			{
				shape.ZrggHF33y(true);
			}
			shape.SetDepth(base.GetSlideIndex());
			if (base.GetIsEnabled())
			{
				// alpha is truncated as computed above: Duration 10 and k 0 give 25, which is
				// passed as 231 when enabled.
				shape.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, 256 - alpha));
			}
			else
			{
				shape.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, alpha));
			}

			e.GetChildren().Add(shape);
		}
	}

}
