/*
 * Draws a brick pattern of cells whose width grows from 0 to CellWidth() as progress rises. Every
 * second row is shifted left by half a cell. The base is built with VvMpjeNTJrnfWNtIkDJ.Left,
 * which doubles the cell width to 80 while the height stays 40.
 */
using System;
using System.Drawing;
using Microsoft.Office.Interop.PowerPoint;
using j6ijDNjxnyarhpxCYDG;
using ZDlyGFHDLIyIC3Mnub4;

namespace Transitions.Stripe
{
    class StripeWipe : Transitions.Grid.GridTransitionBase // Псевдо пневмо горизонтально
    {
        #region Constructors

        public StripeWipe( Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, TransitionContext context )
            : base( transition, builder, index, context, VvMpjeNTJrnfWNtIkDJ.Left )
        {
            
        }

        #endregion

        #region Protected Methods

        protected override void RenderFrame( int frame, float progress,  GeometryBuilder geometry)
        {
            // Progress 0.5 gives cells 40 wide out of 80.
            int width = Convert.ToInt32(progress * CellWidth());
            int offset = CellWidth() / 2;

            // Each pass covers two rows: an upper row and a lower row shifted by half a cell.
            for (int top = 0; top < GetSlideSize().Height; top += CellHeight() * 2)
            {
                // The extra CellWidth() adds one more column past the slide width. Combined with
                // the half-cell shift of the lower row, this keeps the right edge covered.
                for (int left = 0; left < GetSlideSize().Width + CellWidth(); left += CellWidth())
                {
                    Rectangle upper = new Rectangle(left, top, width, CellHeight());
                    Rectangle lower = new Rectangle(left - offset, top + CellHeight(), width, CellHeight());

                    geometry.TP2asknW9(upper);
                    geometry.TP2asknW9(lower);
                }
            }
        }

        #endregion
    }
}
