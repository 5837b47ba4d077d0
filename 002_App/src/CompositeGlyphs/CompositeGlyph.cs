using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using GlyphTables2;
using GlyphTransforms;

namespace CompositeGlyphs
{
	/// <summary>
	/// A glyph built from other glyphs of the same font, each placed (and possibly scaled) by a
	/// component record. Its points are the points of the components, one component after the
	/// other, transformed.
	/// </summary>
	internal class CompositeGlyph : Glyphs.Glyph
	{
		private List<GlyphTransform> components = new List<GlyphTransform>();

		/// <summary>
		/// Reads component records until one lacks the MoreComponents flag. Each component's first
		/// point and first contour are the totals of the components before it, so the glyphs it
		/// uses must already be decoded; one the table does not hold yet adds nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal CompositeGlyph(GlyphTable parentTable, MemoryStream stream) : base(parentTable, -1, stream)
		{
			int firstIndex = 0;
			int firstContour = 0;
			GlyphTransform component;
			do
			{
				component = new GlyphTransform(firstIndex, firstContour, stream);
				components.Add(component);
				Glyphs.Glyph part = parentTable.GetGlyph(component.GlyphIndex);
				if (part != null)
				{
					firstIndex += part.PointCount;
					firstContour += part.ContourCount;
				}
			}
			while ((component.Flags & GlyphTransform.MoreComponents) != 0);
		}

		public override bool Composite
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The contours of all components together.
		/// </summary>
		public override int ContourCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				GlyphTransform last = components[components.Count - 1];
				Glyphs.Glyph part = parentTable.GetGlyph(last.GlyphIndex);
				return last.FirstContour + (part != null ? part.ContourCount : 0);
			}
		}

		public override int PointCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				GlyphTransform last = components[components.Count - 1];
				Glyphs.Glyph part = parentTable.GetGlyph(last.GlyphIndex);
				return last.FirstIndex + (part != null ? part.PointCount : 0);
			}
		}

		/// <summary>
		/// The component that holds the given point, or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private GlyphTransform FindByPoint(int index)
		{
			foreach (GlyphTransform component in components)
			{
				Glyphs.Glyph part = parentTable.GetGlyph(component.GlyphIndex);
				if (part != null && component.FirstIndex <= index && index < component.FirstIndex + part.PointCount)
				{
					return component;
				}
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetContourEnd(int contour)
		{
			foreach (GlyphTransform component in components)
			{
				Glyphs.Glyph part = parentTable.GetGlyph(component.GlyphIndex);
				if (part != null && component.FirstContour <= contour && contour < component.FirstContour + part.ContourCount)
				{
					return part.GetContourEnd(contour - component.FirstContour) + component.FirstIndex;
				}
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sbyte GetPointFlags(int index)
		{
			GlyphTransform component = FindByPoint(index);
			return component == null ? (sbyte)0 : parentTable.GetGlyph(component.GlyphIndex).GetPointFlags(index - component.FirstIndex);
		}

		/// <summary>
		/// The component's point, scaled by its matrix and moved by its offset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetPointX(int index)
		{
			GlyphTransform component = FindByPoint(index);
			if (component == null)
			{
				return 0;
			}
			Glyphs.Glyph part = parentTable.GetGlyph(component.GlyphIndex);
			int n = index - component.FirstIndex;
			return (short)(component.TransformX(part.GetPointX(n), part.GetPointY(n)) + component.XTranslate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short GetPointY(int index)
		{
			GlyphTransform component = FindByPoint(index);
			if (component == null)
			{
				return 0;
			}
			Glyphs.Glyph part = parentTable.GetGlyph(component.GlyphIndex);
			int n = index - component.FirstIndex;
			return (short)(component.TransformY(part.GetPointX(n), part.GetPointY(n)) + component.YTranslate);
		}
	}
}
