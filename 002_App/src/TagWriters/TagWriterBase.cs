/*
 * Declares a visitor over twenty element types, one abstract Visit overload each, together with
 * output-stream and mode state that concrete writers share through protected fields or the
 * internal getters and setters. The constructor sets nothing, so the fields stay null and 0 until
 * Init or the setters run. Init resets the stream to null and the mode to
 * FlashMovieClip.MaxSwfVersion.
 */
using System.IO;
using System.Runtime.CompilerServices;

namespace TagWriters
{
	internal abstract class TagWriterBase
	{
		/// <summary>
		/// The class only stores this stream; nothing here opens, flushes or closes it.
		/// </summary>
		protected Stream OutputStreamField;

		protected int CurrentMode;

		internal abstract void Visit(fUlTAbjJc731VBxrIY8.FillStyleTag element);

		internal abstract void Visit(ca.LineStyleTag element);

		internal abstract void Visit(Polygons.PolygonShape element);

		internal abstract void Visit(Drawables.DrawableShape element);

		internal abstract void Visit(SceneGraph.Timeline2 element);

		internal abstract void Visit(PeURarfxVOAqA7p2yfg.ButtonInstance element);

		internal abstract void Visit(Sprites.Sprite element);

		internal abstract void Visit(Placements.PlacedObject element);

		/// <summary>
		/// Sprite and TextElement each appear twice, from different namespaces, so the overload is
		/// chosen by the element's full type.
		/// </summary>
		internal abstract void Visit(Timelines.Sprite element);

		internal abstract void Visit(J8Q0MnjoVnHnUliOvJ8.FramePairTween element);

		internal abstract void Visit(Adjustments2.Adjustment element);

		internal abstract void Visit(Swf.Graphics.FlashMovieClip element);

		internal abstract void Visit(Animations.Animation2 element);

		internal abstract void Visit(dBeB25l1mrHyHsvAVw1.SourceRecord element);

		internal abstract void Visit(HuJM4AfNATwrUFcJvEi.DetailRecord element);

		internal abstract void Visit(Data.Summaries.TextElement element);

		internal abstract void Visit(ImageElements.ImageElement element);

		internal abstract void Visit(Labels2.LabelElement element);

		internal abstract void Visit(Elements.TextElement element);

		internal abstract void Visit(Styling.ShapeStyle element);

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void Init()
		{
			OutputStreamField = null;
			CurrentMode = Swf.Graphics.FlashMovieClip.MaxSwfVersion;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Stream GetOutputStream()
		{
			return OutputStreamField;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetOutputStream(Stream stream)
		{
			OutputStreamField = stream;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetCurrentMode()
		{
			return CurrentMode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCurrentMode(int mode)
		{
			CurrentMode = mode;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected TagWriterBase()
		{
		}
	}
}
