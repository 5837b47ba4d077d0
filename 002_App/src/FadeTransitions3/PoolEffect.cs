/*
 * Builds each transition frame by adding the same pending shape to the frame's children. It marks
 * the shape first on frame 0 and calls ZrggHF33y(true) on step GetStepDuration() - 1; with one
 * step, both happen on frame 0.
 */
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions2;
using SlideTransitions3;
using Tree.Core;
namespace FadeTransitions3
{
    sealed class PoolEffect : TransitionBase
        {
                public PoolEffect(SlideShowTransition e, TransitionBuilder builder, int frameCount) : base(e, builder, frameCount)
                {
                }

                override public void Animate(ChainNode currentTag, int frameIndex, ChainNode prevFrameTag)
                {

                    if (frameIndex == 0) {
                        GetPendingShape().SetIsFirst(true);
                    }
                    if (frameIndex == GetStepDuration() - 1)
                    {
                        GetPendingShape().ZrggHF33y(true);
                    }
                    currentTag.GetChildren().Add(GetPendingShape());

                }
        }
}
