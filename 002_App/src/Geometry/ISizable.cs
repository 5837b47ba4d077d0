/*
 * Gives an object a System.Drawing size that can be read and set.
 */
namespace Geometry
{
    using System.Drawing;

    internal interface ISizable
    {
        Size Size { get; set; }
    }
}
