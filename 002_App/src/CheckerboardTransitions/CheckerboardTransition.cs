/*
 * Fills a staggered checkerboard of cells that grow downward from their top edges as percent
 * rises, adding two rectangles per step to the GeometryBuilder through TP2asknW9.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Office.Interop.PowerPoint;
using SlideTransitions3;
using Transitions.Grid;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;
using System.Drawing;

namespace CheckerboardTransitions
{
    class CheckerboardTransition : GridTransitionBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CheckerboardTransition(SlideShowTransition transition, TransitionBuilder sc, int index, TransitionContext state)
            : base(transition, sc, index, state, VvMpjeNTJrnfWNtIkDJ.Down)
        { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void RenderFrame(int frame, float percent, GeometryBuilder path)
        {
            // CellHeight 60 at percent 0.5 gives rectangles 30 high; num2, half a cell, is also
            // 30.
            int num = Convert.ToInt32(percent * this.CellHeight());
            int num2 = this.CellHeight() / 2;

            for (int i = 0; i < this.GetSlideSize().Width; i = i + this.CellWidth() * 2)
            {
                for (int j = 0; j < this.GetSlideSize().Height + this.CellWidth(); j = j + this.CellHeight())
                {
                    // Each step covers one cell in this column and one in the next column raised
                    // by half a cell, so neighbouring columns interleave.
                    path.TP2asknW9(new Rectangle(i, j, this.CellWidth(), num));
                    path.TP2asknW9(new Rectangle(i + this.CellWidth(), j - num2, this.CellWidth(), num));
                }
            }
        }
    }
}
