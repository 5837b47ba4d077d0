/*
 * Scales a sprite linearly between the start and end sprites' ScaleX and ScaleY, with elapsed
 * raised by the adjustment's frame step on each ApplyMotion call.
 */
using System.Runtime.CompilerServices;

namespace FloatMotionEffects
{
    internal class FloatMotionEffect : DpUPyPVB9U7yLI4WsC.MotionEffectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal FloatMotionEffect(Adjustments2.Adjustment adjustment, uint frames) : base(adjustment, frames)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void ApplyMotion(Sprites.Sprite sprite)
        {
            float startScaleX = this.GetStartSprite().ScaleX;
            float endScaleX = this.GetEndSprite().ScaleX;
            float startScaleY = this.GetStartSprite().ScaleY;
            float endScaleY = this.GetEndSprite().ScaleY;
            bool flag = startScaleX == endScaleX && startScaleY == endScaleY;
            // When neither scale changes, the sprite is left untouched and elapsed does not
            // advance.
            if (flag)
            {
                return;
            }
            float num = endScaleX - startScaleX;
            float num2 = endScaleY - startScaleY;
            this.elapsed += this.GetAdjustment().GetFrameStep();
            // Linear in elapsed: start 1, end 2, duration 4 and step 1 give 1.25 on the first call
            // and 2 on the fourth.
            float scaleX = num * (float)this.elapsed / (float)this.GetAdjustment().GetDuration();
            float scaleY = num2 * (float)this.elapsed / (float)this.GetAdjustment().GetDuration();
            sprite.SetStyle(this.GetAdjustment().GetStartState().GetStyle());
            sprite.ScaleX = scaleX + startScaleX;
            sprite.ScaleY = scaleY + startScaleY;
        }
    }
}
