/*
 * Moves the current frame diagonally as progress grows. ComputeFrames sets the x and y offsets of
 * an identity 3x3 matrix to the slide width and height times progress, converts them with ToTwips,
 * and hands the matrix to E5Kryth5gw; next and both ref flags stay untouched.
 */
using Microsoft.Office.Core;
using System.Drawing.Drawing2D;
using Microsoft.Office.Interop.PowerPoint;

namespace OffsetTransitions
{
    class OffsetTransition : TransitionEffects.TransformTransitionBase
    {
        public OffsetTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index) : base(transition, builder, index)
        {
        }

        protected override void ComputeFrames(int frameIndex, float progress, JSgOr1t5ergTLo1b61R.ShapeFrame current, JSgOr1t5ergTLo1b61R.ShapeFrame next, ref bool firstFlag, ref bool secondFlag)
        {
            float[,] matrix = {
                                {1, 0, 0},
                                {0, 1, 0},
                                {0, 0, 1}
                            };
            // Progress 0.5 on a 960 by 540 slide gives offsets of 480 and 270 before conversion.
            matrix[0, 2] = xWWnIcXKqGM271hEwkL.NumericHelper.ToTwips(GetSlideSize().Width * progress);
            matrix[1, 2] = xWWnIcXKqGM271hEwkL.NumericHelper.ToTwips(GetSlideSize().Height * progress);

            current.E5Kryth5gw(new LqnXFR2oGF9O3AiCosh.TransformMatrix(matrix));
        }
    }
}
