/*
 * Builds, for each transition frame, a rectangle that spans the slide's full width and whose top
 * edge moves down as progress grows, and hands it to the geometry builder.
 */
namespace BottomClipTransitions
{
    using ZDlyGFHDLIyIC3Mnub4;
    using Microsoft.Office.Interop.PowerPoint;
    using SlideTransitions3;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using j6ijDNjxnyarhpxCYDG;
    using ar;

    internal sealed class BottomClipTransition : TransitionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BottomClipTransition(SlideShowTransition transition, TransitionBuilder builder, int index, TransitionContext context) : base(transition, builder, index, context)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float progress, GeometryBuilder geometry)
        {
            int num;
            Size size = base.GetSlideSize();
            // With progress 0.5 on a 540-high slide, num is 270, so the rectangle covers rows 270
            // to 540. At progress 1 its height reaches zero.
            num = (int)(size.Height * progress);
            Rectangle rectangle = new Rectangle(0, num, base.GetSlideSize().Width, base.GetSlideSize().Height - num);
            geometry.TP2asknW9(rectangle);
        }
    }
}
