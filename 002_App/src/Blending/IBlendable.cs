/*
 * Exposes a blend mode that can be read and set on an object.
 */
namespace Blending
{
    using XPVeKXs7l1dlJORVgm;

    internal interface IBlendable
    {
        BlendMode Blend { get; set; }
    }
}
