/*
 * Each frame, builds a rectangle centered on the slide center whose size is progress times the
 * center coordinates times a fixed factor, and passes it to the geometry builder in mask mode.
 */
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using ZDlyGFHDLIyIC3Mnub4;

namespace ScaledClipTransitions
{
    class ScaledClipTransition : ar.TransitionBase
    {
        /// <summary>
        /// Because the full width is center.X × progress × 2.6, the rectangle reaches twice the
        /// center's extent at a progress of about 0.77 (2 / 2.6) and keeps growing to 2.6 times it
        /// at progress 1.
        /// </summary>
        private const float ScaleFactor = 2.6f;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ScaledClipTransition(SlideShowTransition transitionSettings, SlideTransitions3.TransitionBuilder outputSwf, int slideTransitionAnimationSpeed, j6ijDNjxnyarhpxCYDG.TransitionContext transitionSoundFile)
            : base(transitionSettings, outputSwf, slideTransitionAnimationSpeed, transitionSoundFile, dIZXQ0WBfDsM4Vtj1UF.SectorMode.Mask)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
        {
            int width, height;
            Rectangle region;

            System.Drawing.Point centerX = this.GetSlideCenter();
            width = System.Convert.ToInt32(centerX.X * progress * ScaleFactor);
            System.Drawing.Point centerY = this.GetSlideCenter();
            height = System.Convert.ToInt32(centerY.Y * progress * ScaleFactor);

            System.Drawing.Point center = this.GetSlideCenter();
            // Integer halving keeps the rectangle centered to within a pixel; a center of (480,
            // 270) at progress 0.5 gives width 624, height 351 and origin (168, 95).
            region = new System.Drawing.Rectangle(center.X - width/2, this.GetSlideCenter().Y - height/2, width, height);
            geometry.TP2asknW9(region);
        }
    }
}
