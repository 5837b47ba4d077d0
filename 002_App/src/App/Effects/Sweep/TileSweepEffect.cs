/*
 * Draws one frame of a sweep in which twelve staggered horizontal bands move or grow across a copy
 * of the slide. ApplyTiming lets the base class set up timing and may add a preview copy on the
 * start frame. It then clones the slide, derives a step from the frame position, and puts one band
 * per row, made by CreateTile, into a container one depth below the slide. The container, and
 * usually the slide copy, are appended to the given node.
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

namespace App.Effects.Sweep;

internal sealed class TileSweepEffect : TimelineAnimation
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal TileSweepEffect(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode parent, int startIndex, int endIndex, AnimationTimelineBuilder builder, bool enabled)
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
        // Frames since the effect started, so the start frame gives zero.
        var elapsed = GetTimingFrames() - GetStartFrameIndex();
        var frame = GetSlide().Clone() as ShapeFrame;
        if (frame != null)
        {
            frame.SetDepth(GetSlideIndex());
            frame.SetIsCopy(true);
        }
        var rowHeight = frame.pgCjlOVaU().MA5AoGJ5Q().Height / 10;
        var width = frame.pgCjlOVaU().MA5AoGJ5Q().Width;
        var top = frame.pgCjlOVaU().MA5AoGJ5Q().Top;
        var left = frame.pgCjlOVaU().MA5AoGJ5Q().Left;
        ShapeFrame container = new(GetEasing().GetTimeline(), true);
        container.SetDepth((ushort)(GetSlideIndex() - 1));
        container.AcYYTuLfT(GetSlideIndex());
        var tiles = container;
        // Marks the copy as first on the first frame not taken by the preview. That is elapsed 1
        // when the preview copy above used the start frame, and elapsed 0 otherwise.
        if ((elapsed == 1 && GetIsEnabled() && GetIsPreview()) ||
            (elapsed == 0 && (GetStartFrameIndex() != GetTimingFrames() || !GetIsEnabled() || !GetIsPreview())))
        {
            frame?.SetIsFirst(true);
        }
        int step;
        // When the effect is enabled the step counts down, so the bands run in reverse. With
        // Duration 11, elapsed 0 gives step 10.
        if (!GetIsEnabled())
        {
            step = elapsed;
        }
        else
        {
            step = Duration - 1 - elapsed;
        }
        var depth = -2800;
        int index;
        if (GetDirectionKind() == AnimationDirectionKind.FromRightDown)
        {
            index = 0;
            while (index <= 11)
            {
                // Each band starts at left + width minus 1.6 widths times step / (Duration - 1),
                // and lies width/20 further right than the band above. With width 960, Duration 11
                // and step 5, band k starts at left + 192 + 48k and is 2880 wide.
                tiles.adh().Add(CreateTile((int)(left + width - width * 1.6f * step / (Duration - 1) + index * width / 20), top + index * rowHeight, 3 * width, rowHeight, depth++));
                index++;
            }
        }
        if (GetDirectionKind() == AnimationDirectionKind.FromRightUp)
        {
            index = 11;
            while (index >= 0)
            {
                // Index runs from 11 down, so the bottom band is added first and leads, and each
                // higher band lies width/20 further right.
                tiles.adh().Add(CreateTile((int)(left + width - width * 1.6f * step / (Duration - 1) - (index - 11) * width / 20), top + index * rowHeight, 3 * width, rowHeight, depth++));
                index--;
            }
        }
        if (GetDirectionKind() == AnimationDirectionKind.FromLeftDown)
        {
            index = 0;
            while (index <= 11)
            {
                // These bands grow from the left edge instead of moving. Each lower band is
                // width/20 shorter, so the top band leads.
                tiles.adh().Add(CreateTile(left, top + index * rowHeight, (int)(width * 1.6f * step / (Duration - 1) - index * width / 20), rowHeight, depth++));
                index++;
            }
        }
        if (GetDirectionKind() == AnimationDirectionKind.FromLeftUp)
        {
            index = 11;
            while (index >= 0)
            {
                // Bands are added bottom first, and each higher band is width/20 shorter, so the
                // bottom band leads.
                tiles.adh().Add(CreateTile(left, top + index * rowHeight, (int)(width * 1.6f * step / (Duration - 1) - (11 - index) * width / 20), rowHeight, depth++));
                index--;
            }
        }
        if (GetTimingFrames() == EndFrameIndex && frame != null)
        {
            frame.ZrggHF33y(true);
        }
        node.GetChildren().Add(tiles);
        // The slide copy is kept on every frame before the last. On the last frame it is kept only
        // when the effect is disabled.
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
    ///  Creates a rectangular band shape at the given position and depth.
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

        // Create the band shape
        AnimationTarget tile = new(GetTiming().GetOwner(), graphicsPath.IblHuUQNI(), true);
        // depthOffset counts up from -2800, so the first tile gets slide index + 2800 and each
        // later tile one less, all above the container.
        tile.SetDepth((ushort)(GetSlideIndex() - depthOffset));
        return tile;
    }
}
