/*
 * Moves the outgoing and incoming slides left together, so the incoming one pushes the outgoing
 * one off. Each frame it builds one translation-only 3x3 matrix for each slide and passes it to
 * that slide's frame.
 */
using TransitionEffects;
using Microsoft.Office.Interop.PowerPoint;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using SlideTransitions3;
using xWWnIcXKqGM271hEwkL;

namespace App.Effects.Split;

internal class SplitSlideEffect : TransformTransitionBase
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public SplitSlideEffect(SlideShowTransition transition, TransitionBuilder builder, int index)
        : base(transition, builder, index)
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ComputeFrames(int frameIndex, float progress, ShapeFrame outgoing, ShapeFrame incoming, ref bool outgoingDone, ref bool incomingDone)
    {
        var width = GetSlideSize().Width;
        // This is the distance travelled so far. With a width of 960 and progress 0.25, the
        // outgoing slide sits at -240 and the incoming one at 720, both passed through ToTwips
        // before going into column 2 of row 0.
        var offset = width * progress;
        float[,] outgoingValues = new float[3, 3] { { 1f, 0f, 0f }, { 0f, 1f, 0f }, { 0f, 0f, 1f } };
        outgoingValues[0, 2] = -NumericHelper.ToTwips(offset);
        float[,] outgoingMatrix = outgoingValues;
        float[,] incomingValues = new float[3, 3] { { 1f, 0f, 0f }, { 0f, 1f, 0f }, { 0f, 0f, 1f } };
        incomingValues[0, 2] = NumericHelper.ToTwips(GetSlideSize().Width - offset);
        float[,] incomingMatrix = incomingValues;
        outgoing.E5Kryth5gw(new TransformMatrix(outgoingMatrix));
        incoming.E5Kryth5gw(new TransformMatrix(incomingMatrix));
    }
}
