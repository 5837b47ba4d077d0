/*
 * Grows a rectangle outward from the slide center as progress rises and hands it to the frame's
 * geometry builder, with the base class set to mask mode.
 */
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using ZDlyGFHDLIyIC3Mnub4;

namespace CenteredZoomTransitions
{
    class CenteredZoomTransition : ar.TransitionBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CenteredZoomTransition(SlideShowTransition transitionSettings, SlideTransitions3.TransitionBuilder outputSwf, int slideTransitionAnimationSpeed, j6ijDNjxnyarhpxCYDG.TransitionContext transitionSoundFile)
            : base(transitionSettings, outputSwf, slideTransitionAnimationSpeed, transitionSoundFile, dIZXQ0WBfDsM4Vtj1UF.SectorMode.Mask)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
        {
            int halfWidth, halfHeight;
            Rectangle region;

            System.Drawing.Point centerX = this.GetSlideCenter();
            // Each half-extent is the center coordinate scaled by progress; with a center of (480,
            // 270) at progress 0.5 the half sizes are 240 and 135.
            halfWidth = System.Convert.ToInt32(centerX.X * progress);
            System.Drawing.Point centerY = this.GetSlideCenter();
            halfHeight = System.Convert.ToInt32(centerY.Y * progress);

            System.Drawing.Point center = this.GetSlideCenter();
            // The origin is the center minus the half-extents and the size is twice them, so the
            // numbers above give (240, 135, 480, 270), and at progress 1 the rectangle runs from
            // (0, 0) to twice the center.
            region = new System.Drawing.Rectangle(center.X - halfWidth, this.GetSlideCenter().Y - halfHeight, halfWidth * 2, halfHeight * 2);
            geometry.TP2asknW9(region);
        }
    }
}
