/*
 * Computes the next slide's position for a cover transition that moves it in diagonally. The frame
 * matrix and both change flags are left as passed.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using TransitionEffects;
using SlideTransitions3;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using xWWnIcXKqGM271hEwkL;

namespace ShiftTransitions
{
       class CoverLeftDownEffect : TransformTransitionBase
        {
            public CoverLeftDownEffect(SlideShowTransition e, TransitionBuilder builder, int frameCount)
                : base(e, builder, frameCount, true)
            {
            }
            override protected void ComputeFrames(int frameIndex, float ratio, ShapeFrame frameMatrix, ShapeFrame nextSlideMatrix, ref bool changedFrameMatrix, ref bool changedNextSlideMatrix)
            {
                float offsetY, offsetX;

                offsetY = GetSlideSize().Height * ratio;
                offsetX = GetSlideSize().Width * ratio;

                Single[,] a = { { 1, 0, 0 },
                    {
                        0,1,0
                    },
                    {
                        0,0,1
                    }
                };
                // The offset is (Width - Width * ratio, Height * ratio - Height), passed through
                // NumericHelper.ToTwips. For a 720 by 540 slide, ratio 0 gives (720, -540), 0.5
                // gives (360, -270) and 1 gives (0, 0).
                a[0, 2] = NumericHelper.ToTwips(GetSlideSize().Width - offsetX);
                a[1, 2] = NumericHelper.ToTwips(offsetY - GetSlideSize().Height);
                nextSlideMatrix.E5Kryth5gw(new TransformMatrix(a));
            }
        }
    
}
