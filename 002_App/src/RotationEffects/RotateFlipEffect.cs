/*
 * Renders one frame of an effect that slides a cloned shape horizontally and holds it turned 90
 * degrees, turning it back to 0 in the last quarter. ApplyTiming computes a translation, a
 * rotation bracketed by PDQr6mWuZ calls on the shape's centre, and an alpha value. It then adds
 * the clone to the node's children. When GetIsEnabled is true the frame index is reversed and
 * alpha counts down, so the same path plays backwards.
 */
using System;
using System.Runtime.CompilerServices;

namespace RotationEffects
{
/// <summary>
/// 效果接口
/// </summary>
	internal sealed class RotateFlipEffect : Presentation.Animation.Timeline.TimelineAnimation
	{
		/// <summary>
		/// 根据参数构造效果接口
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal RotateFlipEffect(Presentation.Animation.ShapeAnimation e, JSgOr1t5ergTLo1b61R.ShapeFrame m, ushort spid, Tree.Core.ChainNode s, int st, int et, PowerPointAnimation.AnimationTimelineBuilder aValue, bool flag) : base(e, m, spid, s, st, et, aValue, flag)
		{
			this.Animation = e;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ApplyTiming(Tree.Core.ChainNode e)
		{
			base.ApplyTiming(e);
			var shape = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
			shape.SetDepth(base.GetSlideIndex());
			shape.SetIsCopy(true);
			float[,] value;
			int currentPlayTime = base.GetTimingFrames() - base.GetStartFrameIndex();
			// Convert.ToInt32 rounds to nearest with ties to even, unlike the truncating casts in
			// the sibling effects. For example, Duration 8 and k 0 give 31.875, which rounds to
			// 32.
			int alpha = (System.Convert.ToInt32((float)(255 * (currentPlayTime + 1)) / (float)Duration));
			if (base.GetStartFrameIndex() == base.GetTimingFrames() && base.GetIsEnabled() && base.GetIsPreview())
			{
				var shapeNext = this.GetSlide().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
				shapeNext.SetDepth(base.GetSlideIndex());
				e.GetPendingValues().Add(base.GetSlideIndex());
				base.GetTiming().GetChildren().Add(shapeNext);
			}

			// This is tested before the index is reversed below, so the first frame is flagged in
			// both directions.
			if (GetStartFrameIndex() == GetTimingFrames())
			{
				shape.SetIsFirst(true);
			}

			if (base.GetIsEnabled())
			{
				alpha = 255 - System.Convert.ToInt32((float)(255 * (currentPlayTime + 1)) / (float)Duration);
				// Reverses k: with Duration 8, k 0 becomes 7 and alpha becomes 255 - 32 = 223.
				currentPlayTime = Duration - 1 - currentPlayTime;
			}
			float offsetX;
			if (currentPlayTime < Duration / 2)
			{
				offsetX = (GetEasing().GetPlaybackOptions().GetStageBounds().Width + (int)(((float)shape.pgCjlOVaU().MA5AoGJ5Q().Width) / 2f) - shape.pgCjlOVaU().MA5AoGJ5Q().Height / 2) * 20 * ((float)(currentPlayTime + 1) / Duration);
				value = new float[3, 3] {
					{
						1, 0, 0

					}
					, {
						0, 1, 0

					}
					, {
						0, 0, 1

					}
				};
				value[0, 2] = -(shape.pgCjlOVaU().MA5AoGJ5Q().Right) * 20 + 2 * offsetX;
			}
			else
			{
				offsetX = (GetEasing().GetPlaybackOptions().GetStageBounds().Width - (shape.pgCjlOVaU().MA5AoGJ5Q().Left)) * 20 * ((float)(currentPlayTime + 1) / Duration);
				value = new float[3, 3] {
					{
						1, 0, 0

					}
					, {
						0, 1, 0

					}
					, {
						0, 0, 1

					}
				};
				// This equals (stage width - Left) * 20 * (1 - (k + 1) / Duration), which falls to
				// 0 at k = Duration - 1.
				value[0, 2] = (GetEasing().GetPlaybackOptions().GetStageBounds().Width - (shape.pgCjlOVaU().MA5AoGJ5Q().Left)) * 20 - offsetX;
			}

			shape.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(value));
			shape.RRAznZ0eK().PDQr6mWuZ(xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(shape.pgCjlOVaU().MA5AoGJ5Q().Left + shape.pgCjlOVaU().MA5AoGJ5Q().Width / 2), xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(shape.pgCjlOVaU().MA5AoGJ5Q().Top + shape.pgCjlOVaU().MA5AoGJ5Q().Height / 2));
			if (currentPlayTime > Duration * 3 / 4)
			{
				// Take Duration 8: the threshold is 6, and integer division makes 21 / 4 equal 5.
				// At k 7, delay is 7 - 5 = 2, so the angle is 90 - 180 / 2 = 0.
				int delay = currentPlayTime - (Duration - 1) * 3 / 4;
				shape.RRAznZ0eK().Rotate(90f - 90 * delay / (Duration / 4f));
			}
			else
			{
				shape.RRAznZ0eK().Rotate(90d);
			}

			shape.RRAznZ0eK().PDQr6mWuZ(xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(-(shape.pgCjlOVaU().MA5AoGJ5Q().Left + shape.pgCjlOVaU().MA5AoGJ5Q().Width / 2)), xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q(-(shape.pgCjlOVaU().MA5AoGJ5Q().Top + shape.pgCjlOVaU().MA5AoGJ5Q().Height / 2)));
			shape.SetDepth(base.GetSlideIndex());
			shape.eggrNKdSAx(new MtkQ65459tmeDsgyXGA.ArgbColor(256, 256, 256, alpha));
			e.GetChildren().Add(shape);
			if (base.GetTimingFrames() == base.EndFrameIndex)
			{
				shape.ZrggHF33y(true);
			}
		}
	}

}
