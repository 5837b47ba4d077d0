/*
 * Draws one frame of a zoom on a copy of the slide. During the first quarter of the duration the
 * copy is scaled up around the stage centre. After that it shrinks back toward size 1 while its
 * centring shift is reduced, and its alpha changes each frame. The scale and shift go into one 3x3
 * matrix set on the copy, which is appended to the node on every frame.
 */
using TransitionEffects;
using Presentation.Animation;
using JSgOr1t5ergTLo1b61R;
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
using MtkQ65459tmeDsgyXGA;
using PowerPointAnimation;
using System;
using System.Runtime.CompilerServices;
using Presentation.Animation.Timeline;
using Tree.Core;
using Zix6hlXqDPEU6kUkrKU;

namespace App.Effects.Zoom2;

internal sealed class ZoomEffect : TimelineAnimation
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal ZoomEffect(ShapeAnimation animation, ShapeFrame frame, ushort depth, ChainNode parent, int startIndex, int endIndex, AnimationTimelineBuilder builder, bool enabled)
        : base(animation, frame, depth, parent, startIndex, endIndex, builder, enabled)
    {
        Animation = animation;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void ApplyTiming(ChainNode node)
    {
        base.ApplyTiming(node);
        ShapeFrame frame = GetSlide().Clone() as ShapeFrame;
        frame.SetDepth(GetSlideIndex());
        frame.SetIsCopy(true);
        var elapsed = GetTimingFrames() - GetStartFrameIndex();
        // Alpha rises by 3*255/Duration per frame. Convert.ToInt32 rounds half to even, so
        // Duration 20 and elapsed 0 give 12.75, which rounds to 13.
        var alpha = Convert.ToInt32((float)(255 * (3 * elapsed + 1)) / (float)Duration);
        if (GetTimingFrames() == GetStartFrameIndex() && GetIsEnabled() && GetIsPreview())
        {
            ShapeFrame previewFrame = GetSlide().Clone() as ShapeFrame;
            previewFrame.SetDepth(GetSlideIndex());
            GetTiming().GetChildren().Add(previewFrame);
            node.GetPendingValues().Add(GetSlideIndex());
        }
        if (GetTimingFrames() == GetStartFrameIndex())
        {
            frame.SetIsFirst(true);
        }
        var scaleX = 1.5f;
        var scaleY = 4f;
        var offsetX = 0f;
        var offsetY = 0f;
        // In the first quarter, scale starts at 0.75 across and 1.5 down. Duration 20 and elapsed
        // 2 give 1.115 and 2.4. Duration / 4 is integer division, so at exactly Duration / 4 the
        // fixed 1.6 and 3.4 apply with no offset.
        if (elapsed < Duration / 4)
        {
            scaleX = (float)(3.65f * elapsed + 0.75f * Duration) / Duration;
            scaleY = (float)(9f * elapsed + 1.5f * Duration) / Duration;
        }
        else
        {
            scaleX = 1.6f;
            scaleY = 3.4f;
        }
        // This equals stage width / 2 - Left*scaleX - Width*scaleX / 2, times 20: the shift that
        // centres the scaled copy horizontally. Vertically the centre line is the constant 263.
        var translateX = ((frame.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - scaleX)
            + GetEasing().GetPlaybackOptions().GetStageBounds().Width / 2 - frame.pgCjlOVaU().MA5AoGJ5Q().Left)
            - frame.pgCjlOVaU().MA5AoGJ5Q().Width * scaleX / 2f) * 20f;
        var translateY = (frame.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - scaleY) + 263f - frame.pgCjlOVaU().MA5AoGJ5Q().Height * scaleY / 2f) * 20f;
        // Past the quarter mark, scale falls linearly and is clamped at 1. The shift is cut by 1.4
        // times the fraction of Duration elapsed beyond the quarter. Duration 20 and elapsed 10
        // give scales 1.125 and 2.475 and keep 65% of the shift.
        if (elapsed > Duration / 4)
        {
            scaleX = 1.5f * (Duration - (elapsed - Duration / 4)) / Duration;
            scaleY = 3.3f * (Duration - (elapsed - Duration / 4)) / Duration;
            if (scaleX < 1f)
            {
                scaleX = 1f;
            }
            if (scaleY < 1f)
            {
                scaleY = 1f;
            }
            translateX = ((frame.pgCjlOVaU().MA5AoGJ5Q().Left * (1f - scaleX)
                + GetEasing().GetPlaybackOptions().GetStageBounds().Width / 2 - frame.pgCjlOVaU().MA5AoGJ5Q().Left)
                - frame.pgCjlOVaU().MA5AoGJ5Q().Width * scaleX / 2f) * 20f;
            offsetX = translateX * 7f / 5f * ((float)(elapsed - Duration / 4) / (float)Duration);
            translateY = (frame.pgCjlOVaU().MA5AoGJ5Q().Top * (1f - scaleY) + 263f
                - frame.pgCjlOVaU().MA5AoGJ5Q().Height * scaleY / 2f) * 20f;
            offsetY = translateY * 7f / 5f * ((float)(elapsed - Duration / 4) / (float)Duration);
        }
        // Scale goes on the diagonal and the translation minus its offset in the third column.
        float[,] matrix = new float[3, 3]
        {
            { scaleX, 0f, translateX - offsetX },
            { 0f, scaleY, translateY - offsetY },
            { 0f, 0f, 1f }
        };
        frame.E5Kryth5gw(new TransformMatrix(matrix));
        frame.SetDepth(GetSlideIndex());
        // When enabled, alpha instead starts at 2*255 and falls by 3*255/Duration per frame.
        if (GetIsEnabled())
        {
            alpha = Convert.ToInt32((float)(255 * (3 * -elapsed + Duration * 2)) / (float)Duration);
        }
        frame.eggrNKdSAx(new ArgbColor(256, 256, 256, alpha));
        node.GetChildren().Add(frame);
        if (GetTimingFrames() == EndFrameIndex)
        {
            frame.ZrggHF33y(true);
        }
    }
}
