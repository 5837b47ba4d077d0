using System.Drawing;
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.Office.Interop.PowerPoint;

namespace App.Effects.Shapes
{
    class BoxOutTransition : ar.TransitionBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BoxOutTransition(SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, j6ijDNjxnyarhpxCYDG.TransitionContext context)
              : base(transition, builder, index, context, (dIZXQ0WBfDsM4Vtj1UF.SectorMode)2)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float progress, ZDlyGFHDLIyIC3Mnub4.GeometryBuilder builder)
        {
            // The box grows from the anchor points: at progress 0.5 with an anchor X of 100, dx is
            // 100, so left and right each move 100 units outward.
            int dx, dy; Point left, right, top, bottom;
            Point anchorX = GetSlideCenter();
            dx = Convert.ToInt32(anchorX.X * progress * 2);
            Point anchorY = GetSlideCenter();
            dy = Convert.ToInt32(anchorY.Y * progress * 2);
            Point leftAnchor = GetSlideCenter(); left = new Point(leftAnchor.X - dx, GetSlideCenter().Y);
            Point rightAnchor = GetSlideCenter(); right = new Point(rightAnchor.X + dx, GetSlideCenter().Y);
            Point topAnchor = GetSlideCenter(); top = new Point(topAnchor.X, GetSlideCenter().Y - dy);
            Point bottomAnchor = GetSlideCenter(); bottom = new Point(bottomAnchor.X, GetSlideCenter().Y + dy);
            // Four triangles from a common point to each pair of edge points cover the expanding
            // box.
            builder.LWh9TpY5C(GetSlideCenter(), left, top);
            builder.LWh9TpY5C(GetSlideCenter(), right, top);
   
            builder.LWh9TpY5C(GetSlideCenter(), right, bottom);
            builder.LWh9TpY5C(GetSlideCenter(), left, bottom);
        }
    }
}
