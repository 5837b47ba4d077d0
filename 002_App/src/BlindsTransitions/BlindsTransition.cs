/*
 * Draws six full-width horizontal strips that shrink as the transition runs, handing one rectangle
 * per band to the GeometryBuilder through TP2asknW9.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions3;
using ar;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;
using System.Drawing;

namespace BlindsTransitions
{
    class BlindsTransition : TransitionBase
    {
        private const int BLANKS = 6;
        private readonly int blankHeight;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public BlindsTransition(SlideShowTransition transition, TransitionBuilder sc, int index, TransitionContext state) : base(transition, sc, index, state)
        {
            blankHeight = this.GetSlideSize().Height / BLANKS;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float percent, GeometryBuilder path)
        {
            for (int i = 1; i <= BLANKS; i++)
            {
                int y = blankHeight * i;
                // Each strip keeps its bottom on the band's lower edge y and loses height as
                // percent grows: band 90 at percent 0.25 gives 67.5, rounded to 68, spanning y 22
                // to 90.
                int blankThisHeight = Convert.ToInt32(blankHeight * (1 - percent));
                Rectangle br = new Rectangle(0, y - blankThisHeight, this.GetSlideSize().Width, blankThisHeight);
                path.TP2asknW9(br);
            }
        }
    }
}
