/*
 * Draws one frame of a checkerboard effect over a copy of the slide. The grid is 15 by 11 cells
 * and starts one cell above and left of the slide. Every cell whose row and column share parity
 * gets a tile that stretches across or down as the step grows. ApplyTiming sets up base timing, an
 * optional preview copy on the start frame and first-frame marking. It collects the tiles, made by
 * CreateTile, in a container one depth below the slide, and appends the container and usually the
 * slide copy to the node.
 */
using TransitionEffects;
using Presentation.Animation;
using JSgOr1t5ergTLo1b61R;
using Microsoft.Office.Interop.PowerPoint;
using MtkQ65459tmeDsgyXGA;
using NikwX8UyHcmooiNTV0I;
using PowerPointAnimation;
using System.Drawing;
using System.Runtime.CompilerServices;
using Presentation.Animation.Timeline;
using Tree.Core;
using ZDlyGFHDLIyIC3Mnub4;
using Zix6hlXqDPEU6kUkrKU;

namespace App.Effects.Tiles;

internal sealed class TileGridEffect : TimelineAnimation
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal TileGridEffect(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode parent, int startIndex, int endIndex, AnimationTimelineBuilder builder, bool enabled)
        : base(animation, frame, depth, parent, startIndex, endIndex, builder, enabled)
    {
        Animation = animation;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ApplyTiming(ChainNode node)
    {
        base.ApplyTiming(node);
        if (GetStartFrameIndex() == GetTimingFrames() && GetIsEnabled() && GetIsPreview())
        {
            var previewFrame = GetSlide().Clone() as ShapeFrame;
            previewFrame?.SetDepth(GetSlideIndex());
            node.GetPendingValues().Add(GetSlideIndex());
            GetTiming().GetChildren().Add(previewFrame);
        }
        var elapsed = GetTimingFrames() - GetStartFrameIndex();
        var frame = GetSlide().Clone() as ShapeFrame;
        if (frame != null)
        {
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);
        }
        ShapeFrame container = new(GetEasing().GetTimeline(), true);
        container.SetDepth((ushort)(GetSlideIndex() - 1));
        container.AcYYTuLfT(GetSlideIndex());
        var tiles = container;
        // Marks the copy as first on elapsed 1 when the preview copy took the start frame, and on
        // elapsed 0 otherwise.
        if ((elapsed == 1 && GetIsEnabled() && GetIsPreview()) ||
            (elapsed == 0 && (GetStartFrameIndex() != GetTimingFrames() || !GetIsEnabled() || !GetIsPreview())))
        {
            frame?.SetIsFirst(true);
        }
        // Enabled effects count the step down from Duration - 1, so the tiles shrink rather than
        // grow over time.
        int step;
        if (!GetIsEnabled())
        {
            step = elapsed;
        }
        else
        {
            step = Duration - 1 - elapsed;
        }
        int tileWidth;
        int tileHeight;
        // Horizontal tiles are one cell tall, and their width grows to a sixth of the slide width,
        // about 2.3 cells. In integer arithmetic, width 960, Duration 11 and step 5 give
        // 960*2*5/12/10 = 80. Otherwise tiles are one cell wide and grow to 2/9 of the height.
        // Duration must be at least 2, since Duration - 1 divides.
        if (GetDirectionKind() == AnimationDirectionKind.Horizontal)
        {
            tileWidth = frame.pgCjlOVaU().MA5AoGJ5Q().Width * 2 * step / 12 / (Duration - 1);
            tileHeight = frame.pgCjlOVaU().MA5AoGJ5Q().Height / 10 + 1;
        }
        else
        {
            tileWidth = frame.pgCjlOVaU().MA5AoGJ5Q().Width / 14 + 1;
            tileHeight = frame.pgCjlOVaU().MA5AoGJ5Q().Height * 2 * step / 9 / (Duration - 1);
        }
        var depth = -2800;
        // Adding one rounds each cell up, so 14 columns and 10 rows cover the slide; a width of
        // 960 gives cells 69 wide.
        Point cellSize = new(frame.pgCjlOVaU().MA5AoGJ5Q().Width / 14 + 1, frame.pgCjlOVaU().MA5AoGJ5Q().Height / 10 + 1);
        // Starting at -1 places an extra row and column above and left of the slide, so tiles from
        // outside it can grow over its first row and column.
        for (var row = -1; row < 10; row++)
        {
            for (var column = -1; column < 14; column++)
            {
                // The C# remainder keeps the sign, so -1 % 2 is -1 and index -1 counts as odd. The
                // test picks cells where row and column are both even or both odd.
                if ((row % 2 == 0 && column % 2 == 0) || (row % 2 != 0 && column % 2 != 0))
                {
                    // (Duration - 1) / 2 is the integer midpoint, 5 for Duration 11. Either branch
                    // adds exactly one tile per matching cell.
                    if (elapsed <= (Duration - 1) / 2)
                    {
                        tiles.adh().Add(CreateTile(frame.pgCjlOVaU().MA5AoGJ5Q().Left + column * cellSize.X, frame.pgCjlOVaU().MA5AoGJ5Q().Top + row * cellSize.Y, tileWidth, tileHeight, depth++));
                        continue;
                    }
                }
                // After the midpoint the same cells of one colour are drawn, their tiles growing on
                // over their neighbours.
                if (((row % 2 != 0 && column % 2 != 0) || ((row % 2 == 0 && column % 2 == 0) || (row % 2 != 0 && column % 2 != 0))) && elapsed > (Duration - 1) / 2)
                {
                    tiles.adh().Add(CreateTile(frame.pgCjlOVaU().MA5AoGJ5Q().Left + column * cellSize.X, frame.pgCjlOVaU().MA5AoGJ5Q().Top + row * cellSize.Y, tileWidth, tileHeight, depth++));
                }
            }
        }
        if (GetTimingFrames() == EndFrameIndex && frame != null)
        {
            frame.ZrggHF33y(true);
        }
        node.GetChildren().Add(tiles);
        if (GetTimingFrames() < EndFrameIndex)
        {
            node.GetChildren().Add(frame);
        }
        else if (GetTimingFrames() == EndFrameIndex && !GetIsEnabled())
        {
            node.GetChildren().Add(frame);
        }
    }

    /// <summary>
    ///  Creates a rectangular tile shape at the given position and depth.
    /// </summary>
    /// <param name="x">x</param>
    /// <param name="y">y</param>
    /// <param name="width">width</param>
    /// <param name="height">height</param>
    /// <param name="depthOffset">offset subtracted from the slide depth</param>
    /// <returns></returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private AnimationTarget CreateTile(int x, int y, int width, int height, int depthOffset)
    {
        // Create a rectangle
        Rectangle rectangle = new(x, y, width, height);

        // Create a geometry builder for the rectangle
        GeometryBuilder graphicsPath = new(rectangle);

        // Add the rectangle to the geometry
        graphicsPath.TP2asknW9(rectangle);

        // Create the tile shape
        AnimationTarget tile = new(GetTiming().GetOwner(), graphicsPath.IblHuUQNI(), true);
        // Successive tiles get one depth less each, starting at slide index + 2800.
        tile.SetDepth((ushort)(GetSlideIndex() - depthOffset));
        return tile;
    }
}
