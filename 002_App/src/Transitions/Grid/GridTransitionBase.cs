using Microsoft.Office.Interop.PowerPoint;
using ar;
using dIZXQ0WBfDsM4Vtj1UF;
using j6ijDNjxnyarhpxCYDG;

namespace Transitions.Grid
{
    abstract partial class GridTransitionBase : TransitionBase
    {
        #region Const

        const int DefaultCellSize = 40;          // размер одной ячейки разбиения по умолчанию

        #endregion

        #region Fields

        readonly int columnCount;            // количество ячеек разбиения в строке
        readonly int rowCount;            // количество ячеек разбиения в столбце
        readonly int cellWidth;         // ширина одной ячейки разбиения
        readonly int cellHeight;         // высота одной ячейки разбиения

        readonly VvMpjeNTJrnfWNtIkDJ direction;            // тип анимации псевдо-пневмо

        #endregion

        #region Constructors

        protected GridTransitionBase( Microsoft.Office.Interop.PowerPoint.SlideShowTransition transition, SlideTransitions3.TransitionBuilder builder, int index, TransitionContext context,
            VvMpjeNTJrnfWNtIkDJ gridDirection ): base( transition, builder, index, context, ( SectorMode ) 2 )
        {
            direction = gridDirection;

            // Cells start square. Left doubles the width and Down doubles the height, giving 80x40
            // or 40x80.
            cellWidth = DefaultCellSize; cellHeight = DefaultCellSize;
            switch (direction)
            {
                case VvMpjeNTJrnfWNtIkDJ.Left: cellWidth *= 2; break;
                case VvMpjeNTJrnfWNtIkDJ.Down: cellHeight *= 2; break;
            }

            // Integer division drops any partial cell, so a remainder strip of the area is not
            // counted. With a width of 810 and 80-wide cells, the count is 10.
            columnCount = GetSlideSize().Width / cellWidth;
            rowCount = GetSlideSize().Height / cellHeight;
        }

        #endregion

        #region Properties

        // количество ячеек разбиения в строке
        protected int ColumnCount() { return columnCount; }

        // количество ячеек разбиения в столбце
        protected int RowCount() { return rowCount; }

        // ширина одной ячейки разбиения
        protected int CellWidth() { return cellWidth; }

        // высота одной ячейки разбиения
        protected int CellHeight() { return cellHeight; }

        #endregion
    }
}
