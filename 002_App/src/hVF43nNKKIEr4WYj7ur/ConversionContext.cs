using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using App.Effects.Channels;
using fX0CKfjVMRgjBndboAB;
using GCepuF1CVHTNGsGjMrE;
using iWnFwQjALplhY0HN7br;
using j6ijDNjxnyarhpxCYDG;
using k9d2g8cgPdBkbKm2TJK;
using kPu9ZXcXMJ1DbaV6HvX;
using Microsoft.Office.Interop.PowerPoint;
using NorvoLix.Converters;
using PowerPointAnimation;
using PowerPointShapeIds;
using Presentation.Animation;
using SlideExport2;
using SlideTransitions3;
using tlrW5Q4c851LwqUm8D0;
using Tree.Core;

namespace hVF43nNKKIEr4WYj7ur
{
	/// <summary>
	/// Renders one slide into the movie: the frame of its background (when it differs from the
	/// slide before's), the frames of its entry transition, the frame that shows all its shapes,
	/// and the frames of its animations, each frame with the scripts that stop, go on, loop and
	/// jump between slides. It reports every shape, text, transition and effect it renders
	/// through its events.
	/// </summary>
	internal class ConversionContext
	{
		/// <summary>
		/// Names of the sounds of the slide being rendered that play as soon as it is shown.
		/// </summary>
		private static List<string> entrySounds = new List<string>();

		/// <summary>
		/// The frame index the next slide starts at.
		/// </summary>
		private static int nextFrameIndex;

		/// <summary>
		/// The design and master shapes setting the last background was drawn for.
		/// </summary>
		private static Design backgroundDesign;

		private static Microsoft.Office.Core.MsoTriState backgroundMasterShapes;

		private readonly FenviTecConverter converter;

		private readonly TransitionContext context;

		private readonly Slide slide;

		private readonly Rectangle bounds;

		private readonly bool isFirstSlide;

		private readonly bool isLastSlide;

		private readonly int slideNumber;

		private readonly int frameRate;

		private readonly Queue<int> frameQueue;

		private ChainNode currentNode;

		private int bulletPictureCount;

		/// <summary>
		/// Raised for each shape converted: its number, the number of shapes, and its name.
		/// </summary>
		internal event FenviTecConverter.ShapeRenderHandler ShapeRendered;

		/// <summary>
		/// Raised once the slide's entry transition has its frames.
		/// </summary>
		internal event FenviTecConverter.SlideTransitionHandler SlideTransitionRendered;

		/// <summary>
		/// Raised once an animation layer of the slide has its frames.
		/// </summary>
		internal event FenviTecConverter.ShapeEffectRenderHandler ShapeEffectRendered;

		/// <summary>
		/// Raised for each shape whose text is converted, with the text.
		/// </summary>
		internal event FenviTecConverter.TextRenderHandler TextRendered;

		/// <summary>
		/// A renderer of one slide of the presentation into the movie.
		/// </summary>
		/// <param name="conv">The converter and its options.</param>
		/// <param name="ctx">The movie.</param>
		/// <param name="slide">The slide.</param>
		/// <param name="bounds">The stage, in points.</param>
		/// <param name="isFirstSlide">Whether this is the first slide of the movie.</param>
		/// <param name="isLastSlide">Whether this is the last slide of the movie.</param>
		/// <param name="slideNumber">The slide's number in the movie, from 1.</param>
		/// <param name="frameRate">Frames per second.</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ConversionContext(FenviTecConverter conv, TransitionContext ctx, Slide slide, Rectangle bounds, bool isFirstSlide, bool isLastSlide, int slideNumber, int frameRate)
		{
			this.converter = conv;
			this.context = ctx;
			this.slide = slide;
			this.bounds = bounds;
			this.isFirstSlide = isFirstSlide;
			this.isLastSlide = isLastSlide;
			this.slideNumber = slideNumber;
			this.frameRate = frameRate > 0 ? frameRate : 25;
			this.frameQueue = new Queue<int>();
		}

		/// <summary>
		/// Starts a new movie: its first slide begins at the given frame index (after the
		/// frames placed before any slide), no entry sound is pending and no background is drawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Initialize(int firstFrameIndex)
		{
			nextFrameIndex = firstFrameIndex;
			entrySounds = new List<string>();
			backgroundDesign = null;
		}

		/// <summary>
		/// The names of the slide's sounds that play when it is shown; the shape converter adds
		/// to it, the slide frame plays them in turn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static List<string> ZgvgnALVt()
		{
			return entrySounds;
		}

		/// <summary>
		/// The converter and its options.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FenviTecConverter GetConverter()
		{
			return this.converter;
		}

		/// <summary>
		/// The slide being rendered.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Slide wVvRpgNya()
		{
			return this.slide;
		}

		/// <summary>
		/// The stage, in points.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Rectangle GetStageBounds()
		{
			return this.bounds;
		}

		/// <summary>
		/// Whether this is the first slide of the movie (there is no slide to come from).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsFirstSlide()
		{
			return this.isFirstSlide;
		}

		/// <summary>
		/// Whether this is the last slide of the movie (it stops or loops at its end).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool tr()
		{
			return this.isLastSlide;
		}

		/// <summary>
		/// The slide's number in the movie, from 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSlideNumber()
		{
			return this.slideNumber;
		}

		/// <summary>
		/// The slide's position in the presentation, from 1 (it indexes the per-slide lists of
		/// the converter).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSlideIndex()
		{
			return this.slide.SlideIndex;
		}

		/// <summary>
		/// Frames per second.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int P4sTAOA3x()
		{
			return this.frameRate;
		}

		/// <summary>
		/// The length of one frame in 1/300 s, the time unit the animation builder divides its
		/// 300 by to get the frames per second of effect time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal float bJOVRF1fT()
		{
			return 300f / this.frameRate;
		}

		/// <summary>
		/// Whether the movie plays on by itself: no stop waits for a click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool P9MitSXwX()
		{
			return this.converter.IsAnimationAutomated;
		}

		/// <summary>
		/// The frame that shows the slide's shapes; null before Render.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ChainNode GetCurrentNode()
		{
			return this.currentNode;
		}

		/// <summary>
		/// The number of picture bullets made so far for the slide (it names their files).
		/// </summary>
		internal int BulletPictureCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.bulletPictureCount; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { this.bulletPictureCount = value; }
		}

		/// <summary>
		/// The frame number (from 1) of each animation effect of the slide, in sequence order
		/// (empty when the slide has no animation).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Queue<int> GetFrameQueue()
		{
			return this.frameQueue;
		}

		/// <summary>
		/// Renders the slide into the movie.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Render()
		{
			entrySounds.Clear();
			int start = nextFrameIndex;
			this.context.GetSlideFrameIndexes().Add(start);
			this.RenderBackground();
			ChainNode node = new ChainNode(this.context, !this.isFirstSlide, start);
			this.currentNode = node;
			Dictionary<Shape, ShapeIdAssigner> animated = new Dictionary<Shape, ShapeIdAssigner>();
			List<ShapeAnimation> effects = this.ReadEffects(animated);
			this.ConvertShapes(node, animated);
			this.RenderTransition();

			node.SetDepth(this.context.pYXb10A1g().Count);
			this.context.pYXb10A1g().Append(node);
			// The next slide's transition starts from this frame, and copies what it shows.
			this.context.SetPreviousIndex(node.GetDepth());
			this.context.oQjjLYZDj().Add(new SlideEntry(this.slideNumber, node.GetDepth()));
			int frames = this.RenderAnimations(node, effects, animated);
			// An animation whose first effect starts on its own plays on from the slide's frame.
			bool playsOn = frames > 0 && effects[0].GetTriggerType() != MsoAnimTriggerType.msoAnimTriggerOnPageClick;
			this.WriteSlideScripts(node, start, frames > 0, playsOn);
			nextFrameIndex = this.context.pYXb10A1g().Count;
		}

		/// <summary>
		/// A frame with the slide's background, and the master's shapes when the slide shows them,
		/// unless the slide before has the same design and setting: PowerPoint draws it on a blank
		/// slide given them, at the movie's size. The picture stays under the slides' shapes until
		/// the next background, and the transitions copy it from this frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RenderBackground()
		{
			if (this.slide.Design == backgroundDesign && this.slide.DisplayMasterShapes == backgroundMasterShapes)
			{
				return;
			}
			backgroundDesign = this.slide.Design;
			backgroundMasterShapes = this.slide.DisplayMasterShapes;
			Slides slides = this.converter.GetPresentation().Slides;
			Slide blank = slides.Add(slides.Count + 1, PpSlideLayout.ppLayoutBlank);
			blank.Design = backgroundDesign;
			blank.DisplayMasterShapes = backgroundMasterShapes;
			string path = this.converter.GetTempFiles().GetNewName("png");
			blank.Export(path, "PNG", this.bounds.Width, this.bounds.Height);
			blank.Delete();
			BitmapShape background = new BitmapShape(BitmapKind.Image, this.context, this.bounds, path, false);
			background.SetDepth(this.context.yk().NextIdFor(IdCategory.Background));
			// Matched with no other step, the frame removes nothing the slide before shows; the
			// slide's next frame does. Like a transition's first frame, it plays on when a jump
			// lands on it.
			ChainNode frame = new ChainNode(this.context, false, this.context.pYXb10A1g().Count);
			frame.SetIsSiblingMatch(true);
			frame.SetSiblingIndex(-1);
			frame.GetLeadingItems().AddElement(ElementKind.Frame);
			frame.GetChildren().Add(background);
			this.context.SetBackgroundIndex(frame.GetDepth());
			this.context.pYXb10A1g().Append(frame);
		}

		/// <summary>
		/// The slide's animation effects in sequence order, media effects left out (they play the
		/// media the shape converter places). When animations are converted, each shape an effect
		/// can play on is noted in <paramref name="animated"/>: it takes its ids for animation and
		/// is left to the animation builder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private List<ShapeAnimation> ReadEffects(Dictionary<Shape, ShapeIdAssigner> animated)
		{
			List<ShapeAnimation> effects = new List<ShapeAnimation>();
			Sequence sequence = this.slide.TimeLine.MainSequence;
			for (int i = 1; i <= sequence.Count; i++)
			{
				Effect effect = sequence[i];
				MsoAnimEffect type = effect.EffectType;
				if (type == MsoAnimEffect.msoAnimEffectMediaPlay || type == MsoAnimEffect.msoAnimEffectMediaPause || type == MsoAnimEffect.msoAnimEffectMediaStop)
				{
					continue;
				}
				Timing timing = effect.Timing;
				// The repeat count goes where the builder reads its runs, the duration is the
				// speed and the trigger delay the amount, both in seconds. A wheel reads its
				// spokes as the entry effect.
				ShapeAnimation animation = new ShapeAnimation(timing.TriggerType, timing.RepeatCount, timing.Duration, timing.TriggerDelayTime,
					type, GetWheelSpokes(effect), i, effect.Exit == Microsoft.Office.Core.MsoTriState.msoTrue);
				animation.SetTargetShape(effect.Shape);
				animation.SetDirection(effect.EffectParameters.Direction);
				animation.SetLabel(GetMotionPath(effect));
				effects.Add(animation);
			}
			if (!this.converter.ConvertSlideAnimation)
			{
				return effects;
			}
			// Shapes are given their ids in the slide's order, animated or not, so depths follow
			// the z-order.
			foreach (Shape shape in this.slide.Shapes)
			{
				foreach (ShapeAnimation animation in effects)
				{
					if (animation.GetTargetShape() == shape && animation.GetSpeed() > 0f
						&& animation.GetTriggerType() != MsoAnimTriggerType.msoAnimTriggerNone)
					{
						animated[shape] = null;
						break;
					}
				}
			}
			return effects;
		}

		/// <summary>
		/// The motion path of the effect's first motion behaviour; empty when it has none (the
		/// builder reads it as the path of Custom and Path effects).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetMotionPath(Effect effect)
		{
			foreach (AnimationBehavior behavior in effect.Behaviors)
			{
				try
				{
					return behavior.MotionEffect.Path;
				}
				catch (COMException)
				{
				}
			}
			return string.Empty;
		}

		/// <summary>
		/// A wheel's spokes as the entry effect of that many spokes, from the subtype of its
		/// filter behaviour (Spokes1 to Spokes8, in the order of the entry effects); no entry
		/// effect for other effects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static PpEntryEffect GetWheelSpokes(Effect effect)
		{
			if (effect.EffectType == MsoAnimEffect.msoAnimEffectWheel)
			{
				foreach (AnimationBehavior behavior in effect.Behaviors)
				{
					try
					{
						return PpEntryEffect.ppEffectWheel1Spoke + (behavior.FilterEffect.Subtype - MsoAnimFilterEffectSubtype.msoAnimFilterEffectSubtypeSpokes1);
					}
					catch (COMException)
					{
					}
				}
			}
			return PpEntryEffect.ppEffectNone;
		}

		/// <summary>
		/// The frames of the slide's entry transition, when transitions are converted and the
		/// slide has one: they come before the slide's frame.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void RenderTransition()
		{
			SlideShowTransition transition = this.slide.SlideShowTransition;
			if (!this.converter.ConvertSlideTransitions || !TransitionBuilder.IsSupportedEffect(transition.EntryEffect))
			{
				return;
			}
			// One second of frames; the transition shortens it by its speed.
			TransitionBuilder builder = new TransitionBuilder(transition, this.context, this, this.P4sTAOA3x());
			foreach (ChainNode step in builder.GetCreatedShapes())
			{
				this.context.pYXb10A1g().Append(step);
			}
			if (builder.GetCreatedShapes().Count > 0 && this.SlideTransitionRendered != null)
			{
				this.SlideTransitionRendered(transition.EntryEffect.ToString());
			}
		}

		/// <summary>
		/// Converts every shape of the slide into the frame, except the animated ones, which
		/// only take their ids here (the animation builder converts them).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConvertShapes(ChainNode node, Dictionary<Shape, ShapeIdAssigner> animated)
		{
			int count = this.slide.Shapes.Count;
			for (int i = 1; i <= count; i++)
			{
				Shape shape = this.slide.Shapes[i];
				if (animated.ContainsKey(shape))
				{
					animated[shape] = new ShapeIdAssigner(this.context.yk(), shape, true);
				}
				else
				{
					ShapeIdAssigner ids = new ShapeIdAssigner(this.context.yk(), shape, false);
					ShapeConverter shapeConverter = new ShapeConverter(shape, node, this, this.context, ids, this.converter.AudioProperties);
					shapeConverter.StatusChanged += this.OnTextRendered;
					shapeConverter.ConvertShape();
				}
				if (this.ShapeRendered != null)
				{
					this.ShapeRendered(i, count, shape.Name);
				}
			}
		}

		/// <summary>
		/// The frames of the slide's animations after the slide's frame, one layer per click: a
		/// layer starts with each effect played on a click (the first layer also with effects
		/// that start on their own). Each effect's frame number goes to the frame queue; without
		/// animation conversion each effect is noted on the slide's frame. Returns the number of
		/// frames made.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int RenderAnimations(ChainNode node, List<ShapeAnimation> effects, Dictionary<Shape, ShapeIdAssigner> animated)
		{
			if (!this.converter.ConvertSlideAnimation)
			{
				foreach (ShapeAnimation animation in effects)
				{
					// Frame numbers count from 1, as the animation builder gives them.
					this.frameQueue.Enqueue(node.GetDepth() + 1);
				}
				return 0;
			}
			List<List<ShapeAnimation>> layers = new List<List<ShapeAnimation>>();
			foreach (ShapeAnimation animation in effects)
			{
				ShapeIdAssigner ids;
				if (animation.GetTargetShape() != null && animated.TryGetValue(animation.GetTargetShape(), out ids))
				{
					animation.SetTarget(ids);
				}
				if (layers.Count == 0 || animation.GetTriggerType() == MsoAnimTriggerType.msoAnimTriggerOnPageClick)
				{
					layers.Add(new List<ShapeAnimation>());
				}
				layers[layers.Count - 1].Add(animation);
			}
			int frames = 0;
			foreach (List<ShapeAnimation> layer in layers)
			{
				// The builder leaves in the layer only the effects it plays.
				AnimationTimelineBuilder builder = new AnimationTimelineBuilder(layer, this.context, node, this, frames, this.converter.AudioProperties);
				foreach (ChainNode frame in builder.GetFrames())
				{
					this.context.pYXb10A1g().Append(frame);
				}
				frames += builder.GetFrames().Count;
				foreach (int frame in builder.GetFrameQueue())
				{
					this.frameQueue.Enqueue(frame);
				}
				foreach (ShapeAnimation animation in layer)
				{
					if (this.ShapeEffectRendered != null)
					{
						this.ShapeEffectRendered(animation.GetEffect() + " " + animation.GetTargetShape().Name);
					}
				}
			}
			return frames;
		}

		/// <summary>
		/// Passes on what the shape converter reports of a text it converted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OnTextRendered(string text)
		{
			if (this.TextRendered != null)
			{
				this.TextRendered(text);
			}
		}

		/// <summary>
		/// The slide frame's scripts: the slide number and the sounds played on entry, then what
		/// ends the frame. A slide that goes on (to its animation or the next slide) stops and
		/// waits for a click, unless the movie plays by itself or its animation starts on its
		/// own. The last slide without animation stops there, and a click (or, playing by itself,
		/// the end of the movie) takes it back to the start when the movie loops; an animated
		/// slide's last frame does that instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteSlideScripts(ChainNode node, int start, bool animated, bool playsOn)
		{
			int depth = node.GetDepth();
			// Back goes to the frame the previous slide stopped on, the one before this slide's
			// first frame; the first slide has none and stays.
			int previous = this.isFirstSlide ? depth : start - 1;
			node.GetLeadingItems().AddIndexed(this.slideNumber);
			if (entrySounds.Count > 0)
			{
				node.GetLeadingItems().AddElement(ElementKind.PlaySound, new ArrayList(entrySounds));
			}
			if (!this.isLastSlide || animated)
			{
				if (this.P9MitSXwX() || playsOn)
				{
					return;
				}
				node.GetLeadingItems().AddElement(ElementKind.Stop);
				node.SetNextNode(new Channel(ElementKind.Action) { jBHfIelH4 = (short)(depth + 1) });
				node.GetLeadingItems().AddEventListener(previous, depth + 1, depth + 1, false, true);
				node.SetPreviousNode(new ChannelSet(ElementKind.Script, (short)previous, ElementKind.Stop, 0, ElementKind.Frame, 0, ElementKind.Action, (short)(depth + 1)));
			}
			else if (this.converter.PlayCircle)
			{
				if (!this.P9MitSXwX())
				{
					node.GetLeadingItems().AddElement(ElementKind.Stop);
					node.SetNextNode(new Channel(ElementKind.Loop));
				}
				node.GetLeadingItems().AddEventListener(previous, 1, 1, false, true);
				node.SetPreviousNode(new ChannelSet(ElementKind.Script, (short)previous, ElementKind.Stop, 0, ElementKind.Frame, 0, ElementKind.Action, 1));
			}
			else
			{
				node.GetLeadingItems().AddElement(ElementKind.Stop);
				node.SetNextNode(new Channel(ElementKind.Stop));
				node.GetLeadingItems().AddEventListener(previous, depth, depth, false, false);
				node.SetPreviousNode(new ChannelSet(ElementKind.Script, (short)previous, ElementKind.Stop, 0, ElementKind.Frame, 0, ElementKind.Stop, (short)depth));
			}
		}
	}
}
