using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using AAyKqtjZ3XEw9xhxxMD;
using App.Effects.Channels;
using ButtonBuilders;
using CharacterRefs;
using fX0CKfjVMRgjBndboAB;
using qhCZq8dRV7AYovMq0a;
using ShapeIdAllocation;
using SlideAnimation;
using tlrW5Q4c851LwqUm8D0;
using Tree.Core;
using vcuaMGUgnJaZHa49hVZ;
using xWWnIcXKqGM271hEwkL;

namespace j6ijDNjxnyarhpxCYDG
{
	/// <summary>
	/// The movie under construction: its stage, its frames, the depth and character id
	/// counters its elements draw from, the navigation bar (when shown) and the click area
	/// that carries each frame's "go on" script. Save renders every frame and writes the SWF
	/// file.
	/// </summary>
	internal class TransitionContext
	{
		/// <summary>
		/// Frames per second of the movie (the converter's rate).
		/// </summary>
		internal const float FrameRate = 25f;

		private readonly Rectangle bounds;

		private readonly bool animationAutomated;

		private readonly ChainNodeList frames;

		private readonly IdPool idPool;

		private readonly MovieHeaderTag header;

		private readonly ButtonBuilder navigation;

		private readonly SlideObject clickArea;

		private readonly List<int> slideFrameIndexes;

		private readonly List<DefineFontTag> fonts;

		private readonly List<SlideEntry> slideEntries;

		private ushort lastCharacterId;

		private int keyFrameCount;

		private int frameIndex;

		private int previousIndex;

		private int backgroundIndex;

		private int masterIndex;

		/// <summary>
		/// A movie with the given stage (in points), with or without the navigation bar,
		/// compressed or not when saved.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TransitionContext(Rectangle bounds, bool showNavigation, bool animationAutomated, bool zipped)
		{
			this.bounds = bounds;
			this.animationAutomated = animationAutomated;
			this.frames = new ChainNodeList();
			this.idPool = new IdPool();
			this.slideFrameIndexes = new List<int>();
			this.fonts = new List<DefineFontTag>();
			this.slideEntries = new List<SlideEntry>();
			this.header = new MovieHeaderTag();
			this.header.ly25RjhgL(new NodeComparer(
				NumericHelper.J5Nf4iR7q(bounds.Left),
				NumericHelper.J5Nf4iR7q(bounds.Top),
				NumericHelper.J5Nf4iR7q(bounds.Right),
				NumericHelper.J5Nf4iR7q(bounds.Bottom)));
			this.header.RZT4ouRca(FrameRate);
			this.header.xx(zipped ? "CWS" : "FWS");
			if (showNavigation)
			{
				// Until a frame asks for other scripts: previous frame, pause, play, next frame.
				ChannelSet channels = new ChannelSet(ElementKind.PreviousFrame, 0, ElementKind.Stop, 0, ElementKind.Frame, 0, ElementKind.NextFrame, 0);
				this.navigation = new ButtonBuilder(this, channels, false);
			}
			// A picture button over the whole stage whose bitmap fill shows nothing: clicking
			// anywhere runs the script the current frame gives it.
			this.clickArea = new SlideObject(ObjectKind.Picture, this, bounds, false);
		}

		/// <summary>
		/// The stage in points.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Rectangle GetBounds()
		{
			return this.bounds;
		}

		/// <summary>
		/// The SWF header fields: stage size in twips, frame rate, signature.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal MovieHeaderTag VRN6yN3Av()
		{
			return this.header;
		}

		/// <summary>
		/// The frames in playing order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ChainNodeList pYXb10A1g()
		{
			return this.frames;
		}

		/// <summary>
		/// The depth and id ranges of the movie.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal IdPool yk()
		{
			return this.idPool;
		}

		/// <summary>
		/// The next character id: ids start at 1 and are never given twice.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort qbPrl7uof()
		{
			this.lastCharacterId++;
			return this.lastCharacterId;
		}

		/// <summary>
		/// The navigation bar, placed by the first frame and given each frame's scripts; null
		/// when the bar is hidden.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ButtonBuilder I9WxYD69o()
		{
			return this.navigation;
		}

		/// <summary>
		/// The click area over the stage, placed by the first frame and given each frame's
		/// "go on" script.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SlideObject tevO0Rl9s()
		{
			return this.clickArea;
		}

		/// <summary>
		/// The number of animation layers and slide transitions made so far.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int LlsLHgYtk()
		{
			return this.keyFrameCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void xKv9kTX1Q(int value)
		{
			this.keyFrameCount = value;
		}

		/// <summary>
		/// The last index given to an animated shape's placement.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int LxxIsiUjW()
		{
			return this.frameIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SUiaVwKRB(int value)
		{
			this.frameIndex = value;
		}

		/// <summary>
		/// The index of each slide's first frame, as the slides record them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<int> GetSlideFrameIndexes()
		{
			return this.slideFrameIndexes;
		}

		/// <summary>
		/// The frames each slide shows on (its number and the frame's index), as the slides
		/// record them. A transition copies the previous slide's frames from here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<SlideEntry> oQjjLYZDj()
		{
			return this.slideEntries;
		}

		/// <summary>
		/// The index of the frame that holds the previous slide's elements, the slide a
		/// transition starts from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetPreviousIndex()
		{
			return this.previousIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPreviousIndex(int value)
		{
			this.previousIndex = value;
		}

		/// <summary>
		/// The index of the frame that holds the slide background, which a transition copies
		/// under the slides it moves (the frame the last background was drawn in).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int akdXwOcOY()
		{
			return this.backgroundIndex;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetBackgroundIndex(int value)
		{
			this.backgroundIndex = value;
		}

		/// <summary>
		/// The index of the frame that holds the master's elements, which a transition copies
		/// over the background (frame 0, the master frame).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int EeDFCj61k()
		{
			return this.masterIndex;
		}

		/// <summary>
		/// Font definitions the text fields use; Save writes them before the first frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void EmbedFonts(IEnumerable<DefineFontTag> fontTags)
		{
			this.fonts.AddRange(fontTags);
		}

		/// <summary>
		/// Renders every frame and writes the movie to a SWF file: a white background, the
		/// fonts, then each frame's tags. A character defined by several frames is written
		/// once, where it first appears.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Save(string path)
		{
			MovieBuilder movie = new MovieBuilder(this.header);
			HashSet<DefineFontTag> defined = new HashSet<DefineFontTag>(new SameTag());
			movie.Add(new BackgroundColorTag(255, 255, 255));
			foreach (DefineFontTag font in this.fonts)
			{
				AddTag(movie, font, defined);
			}
			for (int i = 0; i < this.frames.Count; i++)
			{
				ChainNode frame = this.frames.BP0vSFIlD(i);
				frame.Render();
				foreach (DefineFontTag tag in frame.GetWriter())
				{
					AddTag(movie, tag, defined);
				}
			}
			using (FileStream output = File.Create(path))
			{
				new MovieWriter(output).rx1f99WRt(movie);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddTag(MovieBuilder movie, DefineFontTag tag, HashSet<DefineFontTag> defined)
		{
			if (tag is ICharacterIdentity && !defined.Add(tag))
			{
				return;
			}
			movie.Add(tag);
		}

		/// <summary>
		/// Tells tag objects apart by identity.
		/// </summary>
		private class SameTag : IEqualityComparer<DefineFontTag>
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool Equals(DefineFontTag x, DefineFontTag y)
			{
				return ReferenceEquals(x, y);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public int GetHashCode(DefineFontTag tag)
			{
				return RuntimeHelpers.GetHashCode(tag);
			}
		}
	}
}
