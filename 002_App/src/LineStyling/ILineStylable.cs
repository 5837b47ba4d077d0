/*
 * Gives an object a PenStyle for its lines that can be read and set.
 */
namespace LineStyling
{
    using Drawing.Styles;

    internal interface ILineStylable
    {
        PenStyle LineStyle { get; set; }
    }
}
