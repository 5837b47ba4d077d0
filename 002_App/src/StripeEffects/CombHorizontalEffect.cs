/*
 * Produces a comb transition. Each frame builds a root group holding two groups, and each group
 * has a clone of the outgoing and the incoming slide side by side plus a mask of alternating
 * horizontal bands. One group slides left and the other slides right. The bands of the two masks
 * interleave, so together they cover the slide. The result is queued in GetPendingFrames rather
 * than applied to the passed sprites.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using LqnXFR2oGF9O3AiCosh;
using Microsoft.Office.Interop.PowerPoint;
using JSgOr1t5ergTLo1b61R;
using Zix6hlXqDPEU6kUkrKU;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;
using xWWnIcXKqGM271hEwkL;
using SlideTransitions3;
using TransitionEffects;

namespace StripeEffects;

internal class CombHorizontalEffect : TransformTransitionBase
{
    /// <summary>
    /// Band height in slide units; bands repeat every 108 units, so each mask covers every other
    /// band.
    /// </summary>
    private const int StripeHeight = 54;

    private readonly Rectangle slideBounds;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public CombHorizontalEffect(SlideShowTransition transition, TransitionBuilder builder, int index)
        : base(transition, builder, index, false)
    {
        slideBounds = new Rectangle(0, 0, GetSlideSize().Width, GetSlideSize().Height);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private AnimationTarget CreateStripeMask(TransitionContext context, bool offsetStripes)
    {
        GeometryBuilder builder = new GeometryBuilder(slideBounds);
        AnimationTarget mask = new AnimationTarget(context, builder.IblHuUQNI(), true);
        mask.SetDepth(1);
        mask.AcYYTuLfT(9998);
        // With a 540-high slide, the unshifted mask gets bands at 0, 108, …, 432 and the shifted
        // one at 54, 162, …, 486, five each, which together tile the height.
        int top = (offsetStripes ? StripeHeight : 0);
        while (top < GetSlideSize().Height)
        {
            builder.TP2asknW9(new Rectangle(0, top, GetSlideSize().Width, StripeHeight));
            top += StripeHeight * 2;
        }

        return mask;
    }

    /// <summary>
    /// 插入过渡关键算法：隔行扫描
    /// 将背景图分为两部分，一部分从左边进去，一部分从右边进去
    /// </summary>
    /// <param name="index"></param>
    /// <param name="time"></param>
    /// <param name="startSprite"></param>
    /// <param name="endSprite"></param>
    /// <param name="startPiece"></param>
    /// <param name="endPiece"></param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void ComputeFrames(int index, float time, ShapeFrame startSprite, ShapeFrame endSprite, ref bool startPiece, ref bool endPiece)
    {
        // Both ref flags are cleared on every call, whatever happens below.
        endPiece = false;
        startPiece = false;
        ShapeFrame root = new ShapeFrame(GetFrontFrame().nb(), true);
        ShapeFrame leftwardGroup = new ShapeFrame(root.nb(), true);
        ShapeFrame rightwardGroup = new ShapeFrame(root.nb(), true);
        ShapeFrame fromLeftward = GetBackFrame().Clone() as ShapeFrame;
        ShapeFrame toLeftward = GetFrontFrame().Clone() as ShapeFrame;
        ShapeFrame fromRightward = GetBackFrame().Clone() as ShapeFrame;
        ShapeFrame toRightward = GetFrontFrame().Clone() as ShapeFrame;
        // If any clone fails the cast, the root is still queued, but with empty groups.
        if (fromLeftward != null && toLeftward != null && fromRightward != null && toRightward != null)
        {
            // The shift grows from 0 at time 0 to minus the converted slide width at time 1, and
            // is rounded to an integer before conversion.
            int offset = -NumericHelper.J5Nf4iR7q(Convert.ToInt32((float)GetSlideSize().Width * time));
            TransformMatrix fromLeftwardMatrix = TransformTransitionBase.CreateIdentityMatrix();
            TransformMatrix toLeftwardMatrix = TransformTransitionBase.CreateIdentityMatrix();
            TransformMatrix fromRightwardMatrix = TransformTransitionBase.CreateIdentityMatrix();
            TransformMatrix toRightwardMatrix = TransformTransitionBase.CreateIdentityMatrix();
            fromLeftward.E5Kryth5gw(fromLeftwardMatrix);
            toLeftward.E5Kryth5gw(toLeftwardMatrix);
            fromRightward.E5Kryth5gw(fromRightwardMatrix);
            toRightward.E5Kryth5gw(toRightwardMatrix);
            fromLeftwardMatrix.Translate(offset, 0);
            // The incoming copy starts one converted slide width to the right of the outgoing copy
            // and moves with it, so at time 1 it sits at 0 while the outgoing copy is a full width
            // off; the rightward pair mirrors this with negated shifts.
            toLeftwardMatrix.Translate(NumericHelper.J5Nf4iR7q(GetSlideSize().Width) + offset, 0);
            fromRightwardMatrix.Translate(-offset, 0);
            toRightwardMatrix.Translate(-NumericHelper.J5Nf4iR7q(GetSlideSize().Width) - offset, 0);
            leftwardGroup.adh().Add(CreateStripeMask(toLeftward.nb(), false));
            rightwardGroup.adh().Add(CreateStripeMask(toRightward.nb(), true));
            leftwardGroup.adh().Add(fromLeftward);
            leftwardGroup.adh().Add(toLeftward);
            rightwardGroup.adh().Add(fromRightward);
            rightwardGroup.adh().Add(toRightward);
        }

        root.adh().Add(leftwardGroup);
        root.adh().Add(rightwardGroup);
        GetPendingFrames().Add(root);
    }
}
