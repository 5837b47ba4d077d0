/*
 * Builds one step of a cross-fade by cloning the front and back frames held by TransitionBase,
 * giving each clone an alpha for that step and appending it to the output node. The back clone is
 * written first, and only when the conversion is not on its first slide. The front clone follows
 * at the base z-order. A clone that is not a ShapeFrame is skipped, and both clones get the same
 * first-step and last-step flags that ApplyEdgeFlags sets.
 */
using SlideTransitions2;
using Microsoft.Office.Interop.PowerPoint;
using MtkQ65459tmeDsgyXGA;
namespace FadeEffects3
{
    /// <summary>
    /// Cross-fade: the front frame's alpha rises with each step, and unless GetConversion().IsFirstSlide() is
    /// true, the back frame's alpha falls while it sits one z-level below.
    /// </summary>
    internal sealed class FadeTransition : TransitionBase
    {
        public FadeTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int frameCount)
        : base(transition, builder, frameCount)
        {
        }

        public sealed override void Animate(Tree.Core.ChainNode output, int step, Tree.Core.ChainNode source)
        {
            int alpha;
            JSgOr1t5ergTLo1b61R.ShapeFrame item;
            if (!GetContext().GetConversion().IsFirstSlide())
            {
                // With a step duration of 10, step 0 gives 255 - 25.5, truncated to 229, and step
                // 9 gives 0, so the back frame has faded out on the last step.
                int backAlpha = (int)(255f - (float)(255 * (step + 1)) / (float)GetStepDuration());
                item = GetBackFrame().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
                if (item != null)
                {
                    item.eggrNKdSAx(new ArgbColor(256, 256, 256, backAlpha));
                    item.SetIsCopy(true);
                    item.SetDepth((ushort)((uint)this.GetZOrder() - 1U));
                    if (step == 0)
                    {
                        item.SetIsFirst(true);
                    }
                    if (step == GetStepDuration() - 1)
                    {
                        item.ZrggHF33y(true);
                    }
                    output.GetChildren().Add(item);
                }
            }
            // Using step + 1 makes the front partly visible at step 0 (25 for a duration of 10)
            // and fully opaque (255) on the last step.
            alpha = (int)((float)(255 * (step + 1)) / (float)GetStepDuration());
            item = GetFrontFrame().Clone() as JSgOr1t5ergTLo1b61R.ShapeFrame;
            if (item != null)
            {
                item.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));
                item.SetIsCopy(true);
                item.SetDepth(GetZOrder());
                if (step == 0)
                {
                    item.SetIsFirst(true);
                }
                if (step == GetStepDuration() - 1)
                {
                    item.ZrggHF33y(true);
                }
                output.GetChildren().Add(item);
            }
        }
    }
}
