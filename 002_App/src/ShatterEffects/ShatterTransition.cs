/*
 * Builds a shatter effect one timeline frame at a time. On step 0 the slide bounds are cut into a
 * grid of small rectangles. On each call a random batch of pieces is then removed from, or added
 * to, a mask group that is attached next to a copy of the slide. The piece lists and the random
 * generator are fields carried between ApplyTiming calls, so later frames depend on the grid built
 * at step 0.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using JSgOr1t5ergTLo1b61R;
using Presentation.Animation.Timeline;
using Zix6hlXqDPEU6kUkrKU;
using ZDlyGFHDLIyIC3Mnub4;
using Presentation.Animation;
using Tree.Core;
using PowerPointAnimation;

namespace ShatterEffects;

internal sealed class ShatterTransition : TimelineAnimation
{
    private int rowCount;

    /// <summary>
    /// Pieces put into the mask group each frame; the set carries over from one frame to the next.
    /// </summary>
    private List<AnimationTarget> visiblePieces = new List<AnimationTarget>();

    private List<AnimationTarget> remainingPieces = new List<AnimationTarget>();

    private Random random;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ShatterTransition(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode parent, int startFrame, int endFrame, AnimationTimelineBuilder builder, bool isEntry)
        : base(animation, frame, depth, parent, startFrame, endFrame, builder, isEntry)
    {
        Animation = animation;
        random = new Random();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ApplyTiming(ChainNode node)
    {
        base.ApplyTiming(node);
        ShapeFrame previewFrame;
        // Only the first frame of an enabled preview adds an extra plain clone to the timing and
        // records the slide index as pending.
        if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
        {
            previewFrame = GetSlide().Clone() as ShapeFrame;
            previewFrame?.SetDepth(GetSlideIndex());
            node.GetPendingValues().Add((int)GetSlideIndex());
            GetTiming().GetChildren().Add(previewFrame);
        }

        int step = GetTimingFrames() - GetStartFrameIndex();
        ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
        if (frame != null)
        {
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);
        }

        ShapeFrame maskGroup = new ShapeFrame(GetEasing().GetTimeline(), true);
        maskGroup.SetDepth((ushort)(GetSlideIndex() - 1));
        maskGroup.AcYYTuLfT(GetSlideIndex());
        // The copy is marked first on step 1 in enabled preview mode, where step 0 got the preview
        // clone, and on step 0 otherwise.
        if ((step == 1 && GetIsEnabled() && GetIsPreview()) || (step == 0 && (GetStartFrameIndex() != GetTimingFrames() || !GetIsEnabled() || !GetIsPreview())))
        {
            frame?.SetIsFirst(true);
        }

        if (step == 0)
        {
            // Makes about 51 columns: for a 960×540 slide, width = 960/50 + 1 = 20, rows = 540/20
            // = 27, piece height = 20, and the inclusive loops make 28 × 51 = 1428 pieces.
            int pieceWidth = frame.pgCjlOVaU().MA5AoGJ5Q().Width / 50 + 1;
            rowCount = frame.pgCjlOVaU().MA5AoGJ5Q().Height / pieceWidth;

            int height = frame.pgCjlOVaU().MA5AoGJ5Q().Height;
            int pieceHeight = height / rowCount;
            // Each piece gets depth slide index + 2800, decreasing by one per piece.
            int depthOffset = -2800;
            for (int i = 0; i <= rowCount; i++)
            {
                for (int j = 0; j <= 50; j++)
                {
                    remainingPieces.Add(CreatePiece(frame.pgCjlOVaU().MA5AoGJ5Q().Left + j * pieceWidth, frame.pgCjlOVaU().MA5AoGJ5Q().Top + i * pieceHeight, pieceWidth, pieceHeight, depthOffset++));
                }
            }
        }

        if (GetIsEnabled())
        {
            int removed = 0;
            // Removes a batch per frame: with 1428 pieces and Duration 30 the bound is 1428/29 + 1
            // = 50, so up to 51 pieces go; at step 0 nothing is removed.
            while (removed <= (rowCount + 1) * 51 / (Duration - 1) + 1)
            {
                if (step == 0)
                {
                    // Both fields now refer to one list, so later removals shrink remainingPieces
                    // too.
                    visiblePieces = remainingPieces;
                }

                if (step > 0)
                {
                    int index = random.Next(0, visiblePieces.Count);
                    if (visiblePieces.Count <= 0)
                    {
                        break;
                    }

                    visiblePieces.RemoveAt(index);
                }

                removed++;
            }
        }
        else
        {
            // Moves up to pieces/Duration + 2 random pieces into view, which is 49 for 1428 pieces
            // and Duration 30; the check after Next stops the loop once the list is empty.
            for (int i = 0; i <= (rowCount + 1) * 51 / Duration + 1; i++)
            {
                int pieceIndex = random.Next(0, remainingPieces.Count);
                if (remainingPieces.Count <= 0)
                {
                    break;
                }

                visiblePieces.Add(remainingPieces[pieceIndex]);
                remainingPieces.RemoveAt(pieceIndex);
            }
        }

        foreach (AnimationTarget item in visiblePieces)
        {
            maskGroup.adh().Add(item);
        }

        if (GetTimingFrames() == EndFrameIndex && frame != null)
        {
            frame.ZrggHF33y(true);
        }

        node.GetChildren().Add(maskGroup);
        // The slide copy is attached on every frame before the last, and on the last frame only
        // when not enabled.
        if (GetTimingFrames() < EndFrameIndex)
        {
            node.GetChildren().Add(frame);
        }
        else if (GetTimingFrames() == EndFrameIndex && !GetIsEnabled())
        {
            node.GetChildren().Add(frame);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private AnimationTarget CreatePiece(int x, int y, int width, int height, int depthOffset)
    {
        Rectangle bounds = new Rectangle(x, y, width, height);
        GeometryBuilder builder = new GeometryBuilder(bounds);
        builder.TP2asknW9(bounds);
        AnimationTarget piece = new AnimationTarget(GetTiming().GetOwner(), builder.IblHuUQNI(), true);
        piece.SetDepth((ushort)(GetSlideIndex() - depthOffset));
        return piece;
    }
}
