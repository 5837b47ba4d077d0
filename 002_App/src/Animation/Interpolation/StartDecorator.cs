/*
 * Computes in-between fill and line colors for a sprite during a motion effect. Each of the eight
 * ARGB channels of the start and end sprites is interpolated linearly by the frames elapsed since
 * the start key over the effect's duration, and ApplyTransform writes both colors onto the sprite
 * passed in.
 */
using System.Runtime.CompilerServices;

using Adjustments2;
using ColorFormatting;
using MotionEffects;
using Sprites;

namespace Animation.Interpolation {
	internal class StartDecorator : MotionEffectBase {
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal StartDecorator(Adjustment adjustment, uint frameCount) : base(adjustment, frameCount){
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int Interpolate(int from, int to) {
			if (from == to) {
				return from;
			}
			int result = 0;
			int delta = to - from;
			uint elapsed = currentFrame - startKey.GetFrameNumber();
			// The multiply is done in long before dividing, so delta times elapsed cannot overflow
			// int. For example, from 0 to 255 with elapsed 5 and duration 10 gives 255*5/10 = 127
			// after truncation, plus 0.
			result = (int)(delta * (long)(ulong)elapsed / (long)(ulong)GetEffect().GetDuration()) + from;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void ApplyTransform(Sprite sprite) {
			int fillAlpha = Interpolate(GetStartSprite().GetFillValue().Alpha, GetEndSprite().GetFillValue().Alpha);
			int fillRed = Interpolate(GetStartSprite().GetFillValue().Red, GetEndSprite().GetFillValue().Red);
			int fillGreen = Interpolate(GetStartSprite().GetFillValue().Green, GetEndSprite().GetFillValue().Green);
			int fillBlue = Interpolate(GetStartSprite().GetFillValue().Blue, GetEndSprite().GetFillValue().Blue);
			int lineAlpha = Interpolate(GetStartSprite().GetLineValue().Alpha, GetEndSprite().GetLineValue().Alpha);
			int lineRed = Interpolate(GetStartSprite().GetLineValue().Red, GetEndSprite().GetLineValue().Red);
			int lineGreen = Interpolate(GetStartSprite().GetLineValue().Green, GetEndSprite().GetLineValue().Green);
			int lineBlue = Interpolate(GetStartSprite().GetLineValue().Blue, GetEndSprite().GetLineValue().Blue);
			// ColorValue takes red, green, blue and alpha in that order, unlike the alpha-first
			// order computed above.
			sprite.SetFillValue(new ColorFormatter.ColorValue(fillRed, fillGreen, fillBlue, fillAlpha));
			sprite.SetLineValue(new ColorFormatter.ColorValue(lineRed, lineGreen, lineBlue, lineAlpha));
		}
    }
}
