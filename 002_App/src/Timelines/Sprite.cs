/*
 * Backs an element with a Timeline2: drawables and text elements are wrapped in placement objects
 * and added to it, and tweens between two placements are added as spans. FrameDuration is the
 * timeline's slot count, and the repeat mode is kept separately in kind. Compiling hands the
 * sprite to the tag writer's Visit.
 */
using bb;
using g;
using System;
using System.Drawing;
using Elements2;
using Placements;
using XN5OJMZTh5caAaaxqmL;
using Animation;
using J8Q0MnjoVnHnUliOvJ8;
using sju9hUjmsCXFAdsQZSA;
using SceneGraph;
using Adjustments2;
using TagWriters;
using System.Runtime.CompilerServices;

namespace Timelines
{
	internal sealed class Sprite : TextElement, ICloneable, IAnimationTimeline
	{
		private FrameRepeatMode kind;

		private Timeline2 frames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Sprite()
		{
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Init()
		{
			base.Init();
			// Each Init call allocates a fresh Timeline2, so running it again drops every element
			// and span added before.
			frames = new Timeline2();
			// default(FrameRepeatMode) is the enum's zero value.
			kind = default(FrameRepeatMode);
		}

		public uint FrameDuration
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return frames.SlotCount();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FrameRepeatMode GetKind()
		{
			return kind;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetKind(FrameRepeatMode value)
		{
			kind = value;
		}

		public Timeline2 Frames
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return frames;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Element Add(Element element)
		{
			Frames.AddElement(element);
			// The same element is returned so callers can keep a reference to what they placed.
			return element;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Element Add(DrawableBase drawable, int depth, uint fillColor, uint lineColor, Point position)
		{
			// Drawables are wrapped in a PlacedObject at the given depth, colors and position; the
			// x, y overload builds the Point and does the same.
			PlacedObject placed = new PlacedObject(drawable, depth, fillColor, lineColor, position);
			return Add(placed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Element Add(DrawableBase drawable, int depth, uint fillColor, uint lineColor, int x, int y)
		{
			PlacedObject placed = new PlacedObject(drawable, depth, fillColor, lineColor, new Point(x, y));
			return Add(placed);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Element Add(TextElement element, int depth, uint fillColor, uint lineColor, Point position)
		{
			// Text elements go into Sprites.Sprite, a different type from this class, so the name
			// is qualified.
			Sprites.Sprite sprite = new Sprites.Sprite(element, depth, fillColor, lineColor, position);
			return Add(sprite);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Element Add(TextElement element, int depth, uint fillColor, uint lineColor, int x, int y)
		{
			Sprites.Sprite sprite = new Sprites.Sprite(element, depth, fillColor, lineColor, new Point(x, y));
			return Add(sprite);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddTween(ActionBlock action)
		{
			Frames.AddSpan(action);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void AddTween(Sprites.Sprite from, Sprites.Sprite to)
		{
			// Tween pairs are wrapped by type: Sprites.Sprite pairs in Adjustment, PlacedObject
			// pairs in FramePairTween, while an ActionBlock is added as a span directly.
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
			writer.Visit(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			return null;
		}
	}
}
