/*
 * Gives an object a System.Drawing point location that can be read and set.
 */
namespace Positioning
{
    using System.Drawing;

    internal interface ILocatable
    {
        Point Location { get; set; }
    }
}
