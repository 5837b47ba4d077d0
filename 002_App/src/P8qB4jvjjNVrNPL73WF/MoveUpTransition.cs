/*
 * Each call builds an identity 3x3 matrix, writes a negated, height-scaled value into entry [1,2]
 * and sets the result on backgroundMatrix through NUyciShjZc. The slide matrix and both
 * transparency flags are left unchanged.
 */
using System;
using oRWaJ5J3WTDr7NZrRq2;
using o1NnnMlxvGYIOisXLjY;

namespace P8qB4jvjjNVrNPL73WF
{
    internal class MoveUpTransition : J8ZtfevM0rlMywrcDqQ.vjoeKIv0gRtgIlCqsTs
    {
        public MoveUpTransition(Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, az.lDNN2bGypBTKLjF0sTn parentConverter, int rate)
            : base(transition, parentConverter, rate)
        { }

        protected override void ApplyTransition(int slideNo, float percentageCoefficient, MovieClipInstance backgroundMatrix, MovieClipInstance slideMatrix, ref Boolean backgroundTransparent, ref Boolean slideTransparent)
        {
            float[,] backgroundMatrixArray = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };

            // With a Height of 400 and a percentageCoefficient of 0.25, A81l418rJ receives 100 and
            // its result is negated.
            backgroundMatrixArray[1, 2] = -bp.Can1VAh4QXfLVLHi219.A81l418rJ(F0lGAyhH8().Height * percentageCoefficient);

            backgroundMatrix.NUyciShjZc(new Matrix(backgroundMatrixArray));
        }
    }
}
