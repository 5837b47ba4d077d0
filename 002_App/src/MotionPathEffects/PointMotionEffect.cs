/*
 * Moves a sprite along a straight line between the adjustment's start and end positions, with
 * elapsed raised by the frame step on each ApplyMotion call.
 */
using System.Runtime.CompilerServices;

namespace MotionPathEffects
{
    internal class PointMotionEffect : DpUPyPVB9U7yLI4WsC.MotionEffectBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PointMotionEffect(Adjustments2.Adjustment adjustment, uint frames) : base(adjustment, frames)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void ApplyMotion(Sprites.Sprite sprite)
        {
            int num = this.GetAdjustment().GetStartState().GetPosition().X;
            int num2 = this.GetAdjustment().GetEndState().GetPosition().X;
            int num3 = this.GetAdjustment().GetStartState().GetPosition().Y;
            int num4 = this.GetAdjustment().GetEndState().GetPosition().Y;
            bool flag = num == num2 && num3 == num4;
            // Equal start and end positions leave both the sprite and elapsed unchanged.
            if (flag)
            {
                return;
            }
            int num5 = num2 - num;
            int num6 = num4 - num3;
            // The elapsed count is stepped up before use, so the offset is taken for the stepped
            // value.
            this.elapsed += this.adjustment.GetFrameStep();
            // The product is formed in 64 bits, so delta times elapsed fits, and is then divided
            // with truncation toward zero: start 100, end 300, duration 4 and elapsed 1 give 50,
            // so OffsetX is 150; a duration of 0 throws DivideByZeroException.
            int offsetX = (int)((long)num5 * (long)((ulong)this.elapsed) / (long)((ulong)this.GetAdjustment().GetDuration()));
            int offsetY = (int)((long)num6 * (long)((ulong)this.elapsed) / (long)((ulong)this.GetAdjustment().GetDuration()));
            sprite.SetStyle(this.GetAdjustment().GetStartState().GetStyle());
            sprite.OffsetX = offsetX + num;
            sprite.OffsetY = offsetY + num3;
        }
    }
}
