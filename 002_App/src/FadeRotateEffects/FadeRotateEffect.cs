/*
 * Renders one frame of a fade, spin and zoom effect. ApplyTiming runs the base step and clones the
 * slide's shape frame. It gives the clone an alpha value, a scale-then-rotate matrix pivoted on
 * its centre, and first or last frame flags, then adds it to the node's children. GetIsEnabled
 * picks the direction: when true the shape shrinks and alpha counts down, otherwise it grows and
 * alpha counts up.
 */
using System.Runtime.CompilerServices;

namespace FadeRotateEffects
{
/// <summary>
/// 效果接口
/// </summary>
	internal sealed class FadeRotateEffect : Presentation.Animation.Timeline.TimelineAnimation
	{
		/// <summary>
		/// 根据参数构造效果接口
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FadeRotateEffect(Presentation.Animation.ShapeAnimation e, JSgOr1t5ergTLo1b61R.ShapeFrame m, ushort spid, Tree.Core.ChainNode s, int st, int et, PowerPointAnimation.AnimationTimelineBuilder aValue, bool flag) : base(e, m, spid, s, st, et, aValue, flag)
		{
			this.Animation = e;
		}

		/// <summary>
		/// 从中心开始放大进入效果动画的播放的播放
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(Tree.Core.ChainNode e)
		{
			base.ApplyTiming(e);
			var shape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
			shape.SetDepth(base.GetSlideIndex());
			shape.SetIsCopy(true);
			// k is 0 on the effect's start frame, so k + 1 is the number of frames played,
			// counting this one.
			int playCounts = base.GetTimingFrames() - base.GetStartFrameIndex();
			if (playCounts == 0 && base.GetIsPreview() && base.GetIsEnabled())
			{
				var newShape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
				newShape.SetDepth(base.GetSlideIndex());
				base.GetTiming().GetChildren().Add(newShape);
				e.GetPendingValues().Add(base.GetSlideIndex());
			}

			if (playCounts == 0)
			{
				shape.SetIsFirst(true);
			}

			// With Duration 10 and k 4, 255 * 5 / 10 is 127.5, which the cast truncates to 127.
			// The enabled branch then passes 256 - 127 = 129.
			var alpha = (int)((float)(255 * (playCounts + 1)) / (float)this.Duration);
			if (base.GetIsEnabled())
			{
				shape.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, 256 - alpha));
			}
			else
			{
				shape.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, alpha));
			}
			// Spins 720 / Duration degrees per frame, so k 4 of 10 gives 360.
			float degree = 720f / Duration * (playCounts + 1);

			float zoomVal = 0;
			if (base.GetIsEnabled())
			{
				zoomVal = (1f - (1f / this.Duration) * (base.GetTimingFrames() - base.GetStartFrameIndex() + 1));
			}
			else
			{
				zoomVal = (1f / this.Duration) * (base.GetTimingFrames() - base.GetStartFrameIndex() + 1);
			}

			LqnXFR2oGF9O3AiCosh.TransformMatrix rm = new LqnXFR2oGF9O3AiCosh.TransformMatrix();
			rm.Scale(zoomVal, zoomVal);
			rm.Rotate(degree);
			int[] origPt = new int[] {
				(shape.pgCjlOVaU().MA5AoGJ5Q().Left + shape.pgCjlOVaU().MA5AoGJ5Q().Width / 2) * 20,
				(shape.pgCjlOVaU().MA5AoGJ5Q().Top + shape.pgCjlOVaU().MA5AoGJ5Q().Height / 2) * 20
			};
			// afpt is where rm moves the centre. Translating by origPt - afpt brings that point
			// back, so the scale and spin pivot on the centre.
			int[] afpt = rm.TransformPoint(origPt[0], origPt[1]);
			shape.E5Kryth5gw(rm);
			shape.RRAznZ0eK().Translate(origPt[0] - afpt[0], origPt[1] - afpt[1]);
			shape.SetDepth(base.GetSlideIndex());
			e.GetChildren().Add(shape);
			if (base.GetTimingFrames() == base.EndFrameIndex)
			{
				shape.ZrggHF33y(true);
			}
		}
	}

}
