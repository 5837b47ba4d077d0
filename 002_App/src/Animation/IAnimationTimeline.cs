/*
 * Declares how content is placed on a frame-based timeline. Elements, drawables or text go in at a
 * depth over a start-to-end frame range, and tweens either join two states or come from an action
 * block.
 */
namespace Animation
{
    using bb;
    using Placements;
    using SceneGraph;
    using g;
    using Sprites;
    using sju9hUjmsCXFAdsQZSA;
    using System.Drawing;
    using Elements2;

    internal interface IAnimationTimeline
    {
        Element Add(Element element);
        Element Add(DrawableBase drawable, int depth, uint startFrame, uint endFrame, Point location);
        /// <summary>
        /// Takes the location as separate x and y values instead of a Point.
        /// </summary>
        Element Add(DrawableBase drawable, int depth, uint startFrame, uint endFrame, int x, int y);
        Element Add(TextElement text, int depth, uint startFrame, uint endFrame, Point location);
        Element Add(TextElement text, int depth, uint startFrame, uint endFrame, int x, int y);
        void AddTween(ActionBlock actions);
        void AddTween(Sprite from, Sprite to);
        void AddTween(PlacedObject from, PlacedObject to);

        Timeline2 Frames { get; }

        uint FrameDuration { get; }
    }
}
