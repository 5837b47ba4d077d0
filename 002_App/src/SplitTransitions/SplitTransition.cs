/*
 * Moves the two slide frames vertically in step. ComputeFrames shifts current up by slide height
 * times progress and places next that far above its start, one full height below. Each frame gets
 * its own translation matrix through ToTwips and E5Kryth5gw, and the ref flags are untouched.
 */
using Microsoft.Office.Core;
using System.Drawing.Drawing2D;
using Microsoft.Office.Interop.PowerPoint;

namespace SplitTransitions
{
    class SplitTransition : TransitionEffects.TransformTransitionBase
    {
        public SplitTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index) : base(transition, builder, index)
        {
        }

        protected override void ComputeFrames(int frameIndex, float progress, JSgOr1t5ergTLo1b61R.ShapeFrame current, JSgOr1t5ergTLo1b61R.ShapeFrame next, ref bool firstFlag, ref bool secondFlag)
        {
            float offset = GetSlideSize().Height * progress;

            float[,] currentMatrix = {
                                {1, 0, 0},
                                {0, 1, 0},
                                {0, 0, 1}
                            };
            currentMatrix[1, 2] = -xWWnIcXKqGM271hEwkL.NumericHelper.ToTwips(offset);

            float[,] nextMatrix = {
                                {1, 0, 0},
                                {0, 1, 0},
                                {0, 0, 1}
                            };
            // With height 540 and progress 0.25 the offset is 135, so current sits at -135 and
            // next at 405; the two stay exactly one slide height apart.
            nextMatrix[1, 2] = xWWnIcXKqGM271hEwkL.NumericHelper.ToTwips(GetSlideSize().Height - offset);

            current.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(currentMatrix));
            next.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(nextMatrix));
        }
    }
}
