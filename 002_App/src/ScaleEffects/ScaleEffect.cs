using System.Runtime.CompilerServices;

namespace ScaleEffects
{
/// <summary>
/// 效果接口
/// </summary>
	internal sealed class ScaleEffect : Presentation.Animation.Timeline.TimelineAnimation
	{
		/// <summary>
		/// 根据参数构造效果接口
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ScaleEffect(Presentation.Animation.ShapeAnimation e, JSgOr1t5ergTLo1b61R.ShapeFrame m, ushort spid, Tree.Core.ChainNode s, int st, int et, PowerPointAnimation.AnimationTimelineBuilder aValue, bool flag) : base(e, m, spid, s, st, et, aValue, flag)
		{
			this.Animation = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		/// <summary>
		/// 跳动动画效果的播放
		/// </summary>
		public override void ApplyTiming(Tree.Core.ChainNode e)
		{
			base.ApplyTiming(e);
			float scaleRate = 50;
			// The size is read from this effect's own entry of the slide's main sequence: the
			// first Grow/Shrink there on the same shape.
			Microsoft.Office.Interop.PowerPoint.Sequence sequence = GetEasing().GetPlaybackOptions().wVvRpgNya().TimeLine.MainSequence;
			for (int i = 1; i <= sequence.Count; i++)
			{
				Microsoft.Office.Interop.PowerPoint.Effect effect = sequence[i];
				if (effect.Shape == this.Animation.GetTargetShape() && effect.EffectType == Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectGrowShrink)
				{
					scaleRate = effect.Behaviors[1].ScaleEffect.ByX;
					break;
				}
			}

			var shp = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
			shp.SetDepth(base.GetSlideIndex());
			shp.SetIsCopy(true);
			int playCounts = base.GetTimingFrames() - base.GetStartFrameIndex();
			if (playCounts == 0 && base.GetIsPreview())
			{
				var newShape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
				newShape.SetDepth(base.GetSlideIndex());
				base.GetTiming().GetChildren().Add(newShape);
				e.GetPendingValues().Add(base.GetSlideIndex());
			}

			// As in the sibling effects, this flag is set on the first frame (k == 0).
			if (playCounts == 0)
			{
				shp.SetIsFirst(true);
			}

			float zoomVal;
			// A rate above 100% grows the shape and any other rate shrinks it; either way the
			// last frame shows the rate itself. For example, 150% over 10 frames at k 9 gives a
			// zoom of 1.5, and 25% gives 0.25.
			if ((scaleRate / 100) > 1)
			{
				zoomVal = 1 + (scaleRate / 100 - 1) / Duration * (playCounts + 1);
			}
			else
			{
				zoomVal = 1 - (1 - scaleRate / 100) / Duration * (playCounts + 1);
			}

			float[,] value = new float[3, 3];
			// Scaling about the top-left corner is offset by this amount, so the shape stays
			// centred.
			float offsetX = (shp.pgCjlOVaU().MA5AoGJ5Q().Left * (1 - zoomVal) + (shp.pgCjlOVaU().MA5AoGJ5Q().Width - shp.pgCjlOVaU().MA5AoGJ5Q().Width * zoomVal) / 2) * 20;
			float offsetY = (shp.pgCjlOVaU().MA5AoGJ5Q().Top * (1 - zoomVal) + (shp.pgCjlOVaU().MA5AoGJ5Q().Height - shp.pgCjlOVaU().MA5AoGJ5Q().Height * zoomVal) / 2) * 20;
			value[0, 0] = zoomVal;
			value[0, 2] = offsetX;
			value[1, 1] = zoomVal;
			value[1, 2] = offsetY;
			value[2, 2] = 1;
			shp.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(value));
			shp.SetDepth(base.GetSlideIndex());
			e.GetChildren().Add(shp);
			if (base.GetTimingFrames() == base.EndFrameIndex)
			{
				shp.ZrggHF33y(true);
			}
		}
	}

}
