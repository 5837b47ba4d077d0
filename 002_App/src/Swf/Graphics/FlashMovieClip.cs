/*
 * Holds the settings of one SWF movie together with a Timeline2 that receives every element and
 * tween added to it. Each constructor resets all fields to defaults through Initialize, then
 * overrides only the values it was given. The Add overloads wrap drawables in PlacedObject and
 * text in Sprite before putting them on the timeline, and AddTween records spans between pairs of
 * these. Output takes one of two paths: SaveToFile and SerializeTo write the object itself with
 * BinaryFormatter, while WriteTo and ExportToFile hand the clip to a SwfMovieWriter through
 * Accept.
 */
namespace Swf.Graphics
{
	using System;
	using System.IO;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Drawing;
	using System.Linq;
	using SceneGraph;
	using TagWriters;
	using K6Yvd4WRhnYELBQtkXS;
	using g;
	using bb;
	using u9vxEWpZt469dWCY8R;
	using Elements2;
	using Sprites;
	using Placements;
	using Adjustments2;
	using sju9hUjmsCXFAdsQZSA;
	using J8Q0MnjoVnHnUliOvJ8;
	using SwfExport;
	using Errors;
	using Geometry;
	using Animation;

	/// <summary>
	/// Summary description for Movie.
	/// </summary>
	[Serializable]
	class FlashMovieClip : ISizable, IAnimationTimeline
	{
		/// <summary>Standard MIME type for SWF files</summary>
		internal static readonly string ContentType = "application/x-shockwave-flash";
		/// <summary>
		/// This is both the default version and the only bound SetSwfVersion checks: values above 7
		/// throw, while zero or negative values are accepted.
		/// </summary>
		internal static readonly int MaxSwfVersion = 7;
		/// <summary>
		/// The default 550 by 400 frame stays in place whenever a width/height constructor receives
		/// a non-positive dimension.
		/// </summary>
		internal static readonly int DefaultWidth = 550;
		internal static readonly int DefaultHeight = 400;
		private Size size;
		private bool looping;
		private int version;
		private float frameRate;
		private Color backgroundColor;
		private string title;
		private Timeline2 frames;

		/// <summary>Constructors.</summary>
		internal FlashMovieClip()
		{
			Initialize();
		}
		internal FlashMovieClip(Size size)
		{
			Initialize();
			// Unlike the width/height overloads, this one applies no check, so an empty or
			// negative Size is stored as given.
			this.size = size;
		}
		internal FlashMovieClip(int width, int height)
		{
			Initialize();
			// A call such as FlashMovieClip(0, 300) silently keeps 550 by 400, whereas
			// SetWidth(-1) throws instead.
			if (width > 0 && height > 0)
				this.size = new Size(width, height);
		}
		internal FlashMovieClip(Color color)
		{
			Initialize();
			this.backgroundColor = color;
		}
		internal FlashMovieClip(Size size, int version)
		{
			Initialize();
			this.size = size;
			this.version = version;
		}
		internal FlashMovieClip(int width, int height, int version)
		{
			Initialize();
			if (width > 0 && height > 0)
				this.size = new Size(width, height);
			this.version = version;
		}
		/// <summary>
		/// Each constructor calls this first, so its own assignments must follow; any field it sets
		/// only by default is reset here.
		/// </summary>
		private void Initialize()
		{
			size = new Size(DefaultWidth, DefaultHeight);
			looping = true;
			version = MaxSwfVersion;
			title = string.Empty;
			frames = new Timeline2();
			frameRate = 12.0f;
			backgroundColor = Color.White;
		}

		public Timeline2 Frames
		{
			get
			{
				return frames;
			}
		}

		public uint FrameDuration
		{
			get
			{
				// This is not stored; it is read from the timeline on every access.
				return frames.SlotCount();
			}
		}

		#region Type-safe property accessors
		internal string GetTitle()
		{
			return title;
		}

		internal void SetTitle(string value)
		{
			title = value;
		}

		internal Color GetBackgroundColor()
		{
			return backgroundColor;
		}

		internal void SetBackgroundColor(Color value)
		{
			backgroundColor = value;
		}

		/// <summary>
		/// Get or set the size of a movie frame.
		/// </summary>
		public Size Size
		{
			set
			{
				size = value;
			}
			get
			{
				return size;
			}
		}

		internal int GetWidth()
		{
			return size.Width;
		}

		/// <summary>
		/// Zero is allowed; only negative widths are rejected.
		/// </summary>
		internal void SetWidth(int value)
		{
			// Do some error checking here.
			if (value < 0)
				throw new InvalidArgumentException();
			size.Width = value;
		}

		internal int GetHeight()
		{
			return size.Height;
		}

		/// <summary>
		/// Zero is allowed here as well; the Size setter bypasses both width and height checks.
		/// </summary>
		internal void SetHeight(int value)
		{
			// Do some error checking here.
			if (value < 0)
				throw new InvalidArgumentException();
			size.Height = value;
		}

		internal bool GetLooping()
		{
			return looping;
		}
		internal void SetLooping(bool value)
		{
			looping = value;
		}

		/// <summary>
		/// Get or set the version number of the SWF file.
		/// </summary>
		internal int GetSwfVersion()
		{
			return version;
		}
		internal void SetSwfVersion(int value)
		{
			// Do some error checking here.
			if (value > MaxSwfVersion)
				throw new UnsupportedVersionException();
			version = value;
		}

		/// <summary>
		/// Get or set the frame rate as frames per second.
		/// </summary>
		/// <remarks>The number of frames per second must be greater than zero.</remarks>
		/// <exception cref="InvalidArgumentException">When set to zero
		/// or smaller.</exception>
		internal float GetFrameRate()
		{
			return frameRate;
		}
		internal void SetFrameRate(float value)
		{
			// Do some error checking here.
			if (value <= 0.0f)
				throw new InvalidArgumentException();
			frameRate = value;
		}
		#endregion

		internal void SaveToFile(string path)
		{
			// File.Create overwrites any existing file at the path.
			Stream stream = File.Create(path);
			this.SerializeTo(stream);
			stream.Close();
		}

		internal void SerializeTo(Stream stream)
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			// BinaryFormatter writes the whole object graph reachable from this clip, so every
			// field type must be serializable for this call to succeed.
			binaryFormatter.Serialize(stream, this);
		}
		internal void WriteTo(Stream stream)
		{
			// This differs from ExportToFile only in ownership: the caller's stream is left open
			// here.
			SwfMovieWriter writer = new SwfMovieWriter(stream);
			this.Accept(writer);
		}
		internal void ExportToFile(string path)
		{
			Stream stream = File.Create(path);
			SwfMovieWriter writer = new SwfMovieWriter(stream);
			this.Accept(writer);
			stream.Close();
		}

		internal void LoadFrom(string path)
		{
		}
		internal void ReadFrom(Stream stream)
		{
		}

		internal void AddTag(MovieBuilder builder)
		{
		}

		internal void ImportFile(string path, int index)
		{
		}

		internal void ImportStream(Stream stream, int index)
		{
		}
		internal void InsertTag(MovieBuilder builder, int index)
		{
		}

		public Element Add(Element element)
		{
			// The argument is returned unchanged, so callers can keep hold of the exact element
			// they placed.
			frames.AddElement(element);
			return element;
		}

		public Element Add(DrawableBase drawable, int depth, uint firstFrame, uint lastFrame, Point location)
		{
			PlacedObject placedObject = new PlacedObject(drawable, depth, firstFrame, lastFrame, location);
			return this.Add(placedObject);
		}

		public Element Add(DrawableBase drawable, int depth, uint firstFrame, uint lastFrame, int x, int y)
		{
			PlacedObject placedObject = new PlacedObject(drawable, depth, firstFrame, lastFrame, new Point(x, y));
			return this.Add(placedObject);
		}
		public Element Add(TextElement text, int depth, uint firstFrame, uint lastFrame, Point location)
		{
			// Text goes onto the timeline as a Sprite, not as a PlacedObject.
			Sprite sprite = new Sprite(text, depth, firstFrame, lastFrame, location);
			return this.Add(sprite);
		}
		public Element Add(TextElement text, int depth, uint firstFrame, uint lastFrame, int x, int y)
		{
			Sprite sprite = new Sprite(text, depth, firstFrame, lastFrame, new Point(x, y));
			return this.Add(sprite);
		}

		public void AddTween(ActionBlock action)
		{
			frames.AddSpan(action);
		}
		public void AddTween(Sprite from, Sprite to)
		{
			// Sprite pairs become an Adjustment, while PlacedObject pairs use a FramePairTween.
			frames.AddSpan(new Adjustment(from, to));
		}
		public void AddTween(PlacedObject from, PlacedObject to)
		{
			frames.AddSpan(new FramePairTween(from, to));
		}

		internal void Accept(TagWriterBase writer)
		{
			// Control passes to the writer, which visits this clip to produce the SWF output.
			writer.Visit(this);
		}
	}
}
