/*
 * Builds an animation as a text element that owns a Timeline2 and a blend mode. Init creates the
 * timeline. Add(Element) puts an element on the timeline directly, and the other Add overloads
 * first wrap pictures in a PlacedObject or text elements in a Sprite, then return that wrapper.
 * The AddTween overloads add spans: an ActionBlock as given, a sprite pair as an Adjustment, and a
 * placed-object pair as a FramePairTween. Compile hands the object to a tag writer.
 */
using System;using System.Drawing;
using System.Runtime.CompilerServices;
using bb;
using g;
using Adjustments2;
using Animation;
using Blending;
using Elements2;
using J8Q0MnjoVnHnUliOvJ8;
using Placements;
using SceneGraph;
using sju9hUjmsCXFAdsQZSA;
using Sprites;
using TagWriters;
using XPVeKXs7l1dlJORVgm;

namespace Animations
{
    internal sealed class Animation2 : TextElement, IBlendable, IAnimationTimeline
    {
        /// <summary>
        /// Holds every element and tween span added here; it is created in Init, so all Add and
        /// AddTween calls depend on Init having run.
        /// </summary>
        private Timeline2 frames;

        private BlendMode blend;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Animation2()
        {
            Init();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Init()
        {
            base.Init();
            frames = new Timeline2();
        }

        public uint FrameDuration
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The duration is read from the timeline on each call, never stored here.
                return frames.SlotCount();
            }
        }

        public Timeline2 Frames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return frames;
            }
        }

        public BlendMode Blend
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return blend;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                blend = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Element Add(Element element)
        {
            Frames.AddElement(element);
            // Returns the element that was added, so the wrapping overloads hand back their
            // PlacedObject or Sprite, not their input.
            return element;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Element Add(DrawableBase picture, int layer, uint first, uint second, Point location)
        {
            // The picture is wrapped with its layer, both uint values and location before it joins
            // the timeline.
            var placed = new PlacedObject(picture, layer, first, second, location);
            return Add(placed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Element Add(DrawableBase picture, int layer, uint first, uint second, int x, int y)
        {
            var placed = new PlacedObject(picture, layer, first, second, new Point(x, y));
            return Add(placed);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Element Add(TextElement element, int layer, uint first, uint second, Point location)
        {
            var sprite = new Sprite(element, layer, first, second, location);
            return Add(sprite);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Element Add(TextElement element, int layer, uint first, uint second, int x, int y)
        {
            var sprite = new Sprite(element, layer, first, second, new Point(x, y));
            return Add(sprite);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTween(ActionBlock block)
        {
            Frames.AddSpan(block);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTween(Sprite from, Sprite to)
        {
            // The argument types pick the overload at compile time: a sprite pair becomes an
            // Adjustment span and a placed-object pair becomes a FramePairTween.
            frames.AddSpan(new Adjustment(from, to));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddTween(PlacedObject from, PlacedObject to)
        {
            frames.AddSpan(new FramePairTween(from, to));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void Compile(TagWriterBase writer)
        {
            // Passing this lets the writer's Visit overload be chosen by this type.
            writer.Visit(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object Clone()
        {
            return null;
        }
    }
}
