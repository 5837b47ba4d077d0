/*
 * Gives an object a System.Drawing color that can be read and set.
 */
namespace Coloring
{
    using System.Drawing;

    internal interface IColorable
    {
        Color Color { get; set; }
    }
}
