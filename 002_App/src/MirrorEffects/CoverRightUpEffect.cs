/*
 * Slides the incoming slide into place along a diagonal. For frame time t, the end sprite gets an
 * identity matrix whose translation is (−width·(1−t), height·(1−t)), converted with
 * NumericHelper.ToTwips, so the offset reaches zero at t = 1. The start sprite and the two ref
 * flags are left unchanged.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
using JSgOr1t5ergTLo1b61R;
using xWWnIcXKqGM271hEwkL;
using SlideTransitions3;
using TransitionEffects;

namespace MirrorEffects;

internal class CoverRightUpEffect : TransformTransitionBase
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public CoverRightUpEffect(SlideShowTransition transition, TransitionBuilder builder, int index)
        : base(transition, builder, index, true)
    { }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ComputeFrames(int index, float time, ShapeFrame startSprite, ShapeFrame endSprite, ref bool startPiece, ref bool endPiece)
    {
        float offsetY;
        float offsetX;
        float[,] matrixValues;
        Size heightSize = GetSlideSize();
        offsetY = (float)heightSize.Height * time;
        Size widthSize = GetSlideSize();
        offsetX = (float)widthSize.Width * time;
        float[,] array = new float[3, 3]
        {
            { 1f, 0f, 0f },
            { 0f, 1f, 0f },
            { 0f, 0f, 1f }
        };
        // With a 960×540 slide at t = 0.25, x = 240 − 960 = −720 and y = 540 − 135 = 405 before
        // conversion.
        array[0, 2] = NumericHelper.ToTwips(offsetX - (float)GetSlideSize().Width);
        array[1, 2] = NumericHelper.ToTwips((float)GetSlideSize().Height - offsetY);
        matrixValues = array;
        endSprite.E5Kryth5gw(new TransformMatrix(matrixValues));
    }
}
