/*
 * Ties a drawable owner to a depth, optional fill and line colors and a position, plus a scale
 * that starts at 1. It reports PlaceMode.PlaceObject, compiles by handing itself to the tag
 * writer's Visit, and clones by building a new instance and passing it to qbPrl7uof before copying
 * its own scale.
 */
using M7Fm1uZeyuCEApmxr5i;
using System.Drawing;
using bb;
using g;
using TagWriters;
using System.Runtime.CompilerServices;

namespace Placements
{
	internal sealed class PlacedObject : Element
	{
		private float scale = 1f;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlacedObject()
		{
			Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlacedObject(DrawableBase drawable)
		{
			// Every constructor runs Init before setting owner, depth, colors or position, so
			// those values are applied to an already initialized element.
			Init();
			SetOwner(drawable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlacedObject(DrawableBase drawable, int depth)
		{
			Init();
			SetOwner(drawable);
			ly25RjhgL(depth);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlacedObject(DrawableBase drawable, int depth, Point position)
		{
			Init();
			SetOwner(drawable);
			ly25RjhgL(depth);
			ox97sH1ep(position);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlacedObject(DrawableBase drawable, int depth, uint fillColor, uint lineColor)
		{
			Init();
			SetOwner(drawable);
			ly25RjhgL(depth);
			// Every placement starts at scale 1 (a new placement, not an update).
			SetScale(1f);
			akdXwOcOY(fillColor);
			oDb816pZW(lineColor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PlacedObject(DrawableBase drawable, int depth, uint fillColor, uint lineColor, Point position)
		{
			Init();
			SetOwner(drawable);
			ly25RjhgL(depth);
			akdXwOcOY(fillColor);
			oDb816pZW(lineColor);
			ox97sH1ep(position);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Init()
		{
			base.Init();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ShouldSerializeScale()
		{
			// Exact float comparison: only a scale of exactly 1 counts as the default, so 0.999f
			// is reported as needing serialization.
			return scale != 1f;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float GetScale()
		{
			return scale;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetScale(float value)
		{
			scale = value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DrawableBase GetOwner()
		{
			// The stored owner is cast back to DrawableBase, so a value of any other type there
			// throws InvalidCastException.
			return (DrawableBase)X2Lsf0hvU();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetOwner(DrawableBase drawable)
		{
			RZT4ouRca(drawable);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override PlaceMode GetPlaceMode()
		{
			return PlaceMode.PlaceObject;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void Compile(TagWriterBase writer)
		{
			writer.Visit(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object Clone()
		{
			PlacedObject copy = new PlacedObject();
			qbPrl7uof(copy);
			// Scale is this class's own field, so it is copied separately after qbPrl7uof.
			copy.SetScale(GetScale());
			return copy;
		}
	}
}
