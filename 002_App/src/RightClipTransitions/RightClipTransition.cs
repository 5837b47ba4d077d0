/*
 * Builds, for each frame, a rectangle anchored at the slide's top-left corner whose width shrinks
 * from the full slide width as progress grows. The rectangle is handed to the geometry builder.
 */
namespace RightClipTransitions
{
    using ZDlyGFHDLIyIC3Mnub4;
    using Microsoft.Office.Interop.PowerPoint;
    using SlideTransitions3;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using j6ijDNjxnyarhpxCYDG;
    using ar;

    internal sealed class RightClipTransition : TransitionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RightClipTransition(SlideShowTransition transition, TransitionBuilder builder, int index, TransitionContext context) : base(transition, builder, index, context)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
        {
            // At progress 0.25 on a 960-wide slide, the width is 720. The int cast truncates any
            // fraction.
            Rectangle rectangle = new Rectangle(0, 0, (int)((1f - progress) * base.GetSlideSize().Width), base.GetSlideSize().Height);
            geometry.TP2asknW9(rectangle);
        }
    }
}
