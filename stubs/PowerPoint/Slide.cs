// Stand-in for PowerPoint: a slide (ppt/slides/slideN.xml) with its shapes, notes page (the notes slide's
// shapes), transition (p:transition → PpEntryEffect, speed, advance on click / after time) and timeline
// (p:timing → the main sequence's effects); the slide master with its shapes and colour scheme.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace PowerPointStandIn {
	using Microsoft.Office.Core;
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>
	/// One slide. Name is "Slide" + the slide id of p:sldId (256 and up), as PowerPoint names slides.
	/// </summary>
	internal sealed class PptSlide : Slide {
		private readonly PptShapes shapes;
		private PptTransition transition;
		private PptTimeLine timeLine;
		private PptSlideRange notes;

		internal PptSlide(PptPresentation presentation, PartContext context, int id) {
			Presentation = presentation;
			Context = context;
			SlideId = id;
			Name = "Slide" + id;
			shapes = new PptShapes(this, context, context.SpTree);
			DisplayMasterShapes = context.Root.Bool("showMasterSp") == false ? MsoTriState.msoFalse : MsoTriState.msoTrue;
			Design = presentation.MasterOf(context.Master)?.Design;
		}

		internal PptPresentation Presentation { get; }
		internal PartContext Context { get; }
		internal int SlideId { get; }
		internal PptShapes ShapeList => shapes;

		public Shapes Shapes => shapes;

		public HeadersFooters HeadersFooters => new PptHeadersFooters();

		public SlideShowTransition SlideShowTransition => transition ?? (transition = new PptTransition(Context.Root));

		public string Name { get; set; }

		/// <summary>Removes the slide from the presentation.</summary>
		public void Delete() => Presentation.SlideList.List.Remove(this);

		public Tags Tags => new PptTags();

		public int SlideIndex => Presentation.SlideList.List.IndexOf(this) + 1;

		public int SlideNumber => SlideIndex + Presentation.FirstSlideNumber - 1;

		public MsoTriState DisplayMasterShapes { get; set; }

		/// <summary>The notes page: the shapes of the slide's notes slide (none when it has no notes).</summary>
		public SlideRange NotesPage {
			get {
				if (notes == null) {
					var part = Presentation.Package.RelOfType(Context.Part, "notesSlide");
					var ctx = Presentation.Context(part);
					notes = new PptSlideRange();
					notes.ShapeList = new PptShapes(notes, ctx, ctx?.SpTree);
				}
				return notes;
			}
		}

		public Master Master => Presentation.MasterOf(Context.Master);

		/// <summary>Writes the slide as a picture of ScaleWidth × ScaleHeight pixels (0: the slide size at 96 dpi).</summary>
		public void Export(string FileName, string FilterName, int ScaleWidth = 0, int ScaleHeight = 0) => Renderer.ExportSlide(this, FileName, FilterName, ScaleWidth, ScaleHeight);

		/// <summary>The design of the slide's master, one for all its slides.</summary>
		public Design Design { get; set; }

		public TimeLine TimeLine => timeLine ?? (timeLine = new PptTimeLine(this));

		/// <summary>The shape with cNvPr id on this slide, also inside groups (null when none).</summary>
		internal PptShape ShapeById(int id) {
			foreach (var s in shapes.List)
				foreach (var x in s.SelfAndChildren())
					if (x.Id == id)
						return x;
			return null;
		}
	}

	/// <summary>A slide range as the notes page: only its shapes are read.</summary>
	internal sealed class PptSlideRange : SlideRange {
		internal PptShapes ShapeList;

		public Shapes Shapes => ShapeList;

		public IEnumerator GetEnumerator() => new object[0].GetEnumerator();
	}

	/// <summary>
	/// The slide master: its shapes (title, body, date, footer, slide number placeholders...) and the
	/// colour scheme from its theme.
	/// </summary>
	internal sealed class PptMaster : Master {
		private readonly PptShapes shapes;

		internal PptMaster(PptPresentation presentation, PartContext context) {
			Context = context;
			shapes = new PptShapes(this, context, context.SpTree);
		}

		internal PartContext Context { get; }

		internal Design Design { get; } = new PptDesign();

		public Shapes Shapes => shapes;

		public ColorScheme ColorScheme => new PptColorScheme(Context.Theme);
	}

	/// <summary>
	/// The eight colours of the legacy colour scheme, taken from the theme as PowerPoint 2007 and later map
	/// them: background bg1, text tx1, shadow bg2, title tx2, fill accent1, accent accent2, accent and
	/// hyperlink hlink, accent and followed hyperlink folHlink.
	/// </summary>
	internal sealed class PptColorScheme : ColorScheme {
		private static readonly string[] names = { "bg1", "tx1", "bg2", "tx2", "accent1", "accent2", "hlink", "folHlink" };
		private readonly Theme theme;

		internal PptColorScheme(Theme theme) {
			this.theme = theme;
		}

		public RGBColor this[PpColorSchemeIndex SchemeColor] {
			get {
				int i = (int)SchemeColor;
				if (i < 1 || i > 8)
					throw new COMException("ColorScheme.Colors : Invalid enumeration value.", unchecked((int)0x80048240));
				return new PptRGBColor(Theme.ColorRef(theme.Scheme(names[i - 1])));
			}
		}

		public int Count => 8;

		public IEnumerator GetEnumerator() => Enumerable.Range(1, 8).Select(i => this[(PpColorSchemeIndex)i]).ToArray().GetEnumerator();
	}

	internal sealed class PptRGBColor : RGBColor {
		internal PptRGBColor(int rgb) {
			RGB = rgb;
		}

		public int RGB { get; }
	}

	internal sealed class PptHeadersFooters : HeadersFooters {
	}

	internal sealed class PptDesign : Design {
	}

	/// <summary>Tags of a slide; the stand-in keeps none.</summary>
	internal sealed class PptTags : Tags {
		public int Count => 0;

		public IEnumerator GetEnumerator() => new object[0].GetEnumerator();

		public string this[string Name] => "";
	}

	/// <summary>
	/// The slide transition of p:transition. The effect element (PowerPoint 2007, or a PowerPoint 2010 one
	/// inside mc:AlternateContent) gives EntryEffect; spd the speed (fast when absent); advClick and advTm
	/// the advance on click and after time.
	/// </summary>
	internal sealed class PptTransition : SlideShowTransition {
		internal PptTransition(XElement slideRoot) {
			var t = slideRoot.Plain(e => e.Name == Ns.P + "transition" && Map(e) != PpEntryEffect.ppEffectMixed).FirstOrDefault(e => e.Name == Ns.P + "transition");
			EntryEffect = t == null ? PpEntryEffect.ppEffectNone : Map(t);
			if (EntryEffect == PpEntryEffect.ppEffectMixed)
				EntryEffect = PpEntryEffect.ppEffectNone;
			switch (t.Str("spd")) {
				case "slow": Speed = PpTransitionSpeed.ppTransitionSpeedSlow; break;
				case "med": Speed = PpTransitionSpeed.ppTransitionSpeedMedium; break;
				default: Speed = PpTransitionSpeed.ppTransitionSpeedFast; break;
			}
			AdvanceOnClick = t.Bool("advClick") == false ? MsoTriState.msoFalse : MsoTriState.msoTrue;
			var tm = t.Int("advTm");
			AdvanceOnTime = tm.HasValue ? MsoTriState.msoTrue : MsoTriState.msoFalse;
			AdvanceTime = (tm ?? 0) / 1000f;
		}

		public MsoTriState AdvanceOnClick { get; set; }
		public MsoTriState AdvanceOnTime { get; set; }
		public float AdvanceTime { get; set; }
		public PpEntryEffect EntryEffect { get; set; }
		public PpTransitionSpeed Speed { get; set; }

		/// <summary>The entry effect of a p:transition; ppEffectMixed for an effect element not known here.</summary>
		private static PpEntryEffect Map(XElement t) {
			var e = t.Elements().FirstOrDefault(c => c.Name.LocalName != "sndAc" && c.Name.LocalName != "extLst");
			if (e == null)
				return PpEntryEffect.ppEffectNone;
			string dir = e.Str("dir");
			int Pick(string value, string[] keys, params PpEntryEffect[] effects) {
				int i = Array.IndexOf(keys, value);
				return (int)effects[i < 0 ? 0 : i];
			}
			string[] lurd = { "l", "u", "r", "d" }, eight = { "l", "u", "r", "d", "lu", "ru", "ld", "rd" }, hv = { "horz", "vert" }, lr = { "l", "r" };
			switch (e.Name.LocalName) {
				case "blinds": return (PpEntryEffect)Pick(dir, hv, PpEntryEffect.ppEffectBlindsHorizontal, PpEntryEffect.ppEffectBlindsVertical);
				case "checker": return (PpEntryEffect)Pick(dir, hv, PpEntryEffect.ppEffectCheckerboardAcross, PpEntryEffect.ppEffectCheckerboardDown);
				case "circle": return PpEntryEffect.ppEffectCircleOut;
				case "comb": return (PpEntryEffect)Pick(dir, hv, PpEntryEffect.ppEffectCombHorizontal, PpEntryEffect.ppEffectCombVertical);
				case "cover": return (PpEntryEffect)Pick(dir, eight, PpEntryEffect.ppEffectCoverLeft, PpEntryEffect.ppEffectCoverUp, PpEntryEffect.ppEffectCoverRight, PpEntryEffect.ppEffectCoverDown,
					PpEntryEffect.ppEffectCoverLeftUp, PpEntryEffect.ppEffectCoverRightUp, PpEntryEffect.ppEffectCoverLeftDown, PpEntryEffect.ppEffectCoverRightDown);
				case "pull": return (PpEntryEffect)Pick(dir, eight, PpEntryEffect.ppEffectUncoverLeft, PpEntryEffect.ppEffectUncoverUp, PpEntryEffect.ppEffectUncoverRight, PpEntryEffect.ppEffectUncoverDown,
					PpEntryEffect.ppEffectUncoverLeftUp, PpEntryEffect.ppEffectUncoverRightUp, PpEntryEffect.ppEffectUncoverLeftDown, PpEntryEffect.ppEffectUncoverRightDown);
				case "cut": return e.Bool("thruBlk") == true ? PpEntryEffect.ppEffectCutThroughBlack : PpEntryEffect.ppEffectCut;
				case "diamond": return PpEntryEffect.ppEffectDiamondOut;
				case "dissolve": return PpEntryEffect.ppEffectDissolve;
				case "fade": return e.Bool("thruBlk") == true ? PpEntryEffect.ppEffectFade : PpEntryEffect.ppEffectFadeSmoothly;
				case "newsflash": return PpEntryEffect.ppEffectNewsflash;
				case "plus": return PpEntryEffect.ppEffectPlusOut;
				case "push": return (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectPushLeft, PpEntryEffect.ppEffectPushUp, PpEntryEffect.ppEffectPushRight, PpEntryEffect.ppEffectPushDown);
				case "random": return PpEntryEffect.ppEffectRandom;
				case "randomBar": return (PpEntryEffect)Pick(dir, hv, PpEntryEffect.ppEffectRandomBarsHorizontal, PpEntryEffect.ppEffectRandomBarsVertical);
				case "split":
					bool vert = e.Str("orient") == "vert", inward = e.Str("dir") == "in";
					return vert ? (inward ? PpEntryEffect.ppEffectSplitVerticalIn : PpEntryEffect.ppEffectSplitVerticalOut)
						: (inward ? PpEntryEffect.ppEffectSplitHorizontalIn : PpEntryEffect.ppEffectSplitHorizontalOut);
				case "strips": return (PpEntryEffect)Pick(dir, new[] { "lu", "ru", "ld", "rd" }, PpEntryEffect.ppEffectStripsLeftUp, PpEntryEffect.ppEffectStripsRightUp, PpEntryEffect.ppEffectStripsLeftDown, PpEntryEffect.ppEffectStripsRightDown);
				case "wedge": return PpEntryEffect.ppEffectWedge;
				case "wheel": return (PpEntryEffect)Pick(e.Str("spokes") ?? "4", new[] { "4", "1", "2", "3", "8" }, PpEntryEffect.ppEffectWheel4Spokes, PpEntryEffect.ppEffectWheel1Spoke,
					PpEntryEffect.ppEffectWheel2Spokes, PpEntryEffect.ppEffectWheel3Spokes, PpEntryEffect.ppEffectWheel8Spokes);
				case "wipe": return (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectWipeLeft, PpEntryEffect.ppEffectWipeUp, PpEntryEffect.ppEffectWipeRight, PpEntryEffect.ppEffectWipeDown);
				case "zoom": return e.Str("dir") == "in" ? PpEntryEffect.ppEffectBoxIn : PpEntryEffect.ppEffectBoxOut;
			}
			if (e.Name.Namespace != Ns.P14)
				return PpEntryEffect.ppEffectMixed;
			switch (e.Name.LocalName) {
				case "vortex": return (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectVortexLeft, PpEntryEffect.ppEffectVortexUp, PpEntryEffect.ppEffectVortexRight, PpEntryEffect.ppEffectVortexDown);
				case "ripple": return (PpEntryEffect)Pick(dir, new[] { "center", "ru", "lu", "ld", "rd" }, PpEntryEffect.ppEffectRippleCenter, PpEntryEffect.ppEffectRippleRightUp,
					PpEntryEffect.ppEffectRippleLeftUp, PpEntryEffect.ppEffectRippleLeftDown, PpEntryEffect.ppEffectRippleRightDown);
				case "glitter":
					return e.Str("pattern") == "hexagon"
						? (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectGlitterHexagonLeft, PpEntryEffect.ppEffectGlitterHexagonUp, PpEntryEffect.ppEffectGlitterHexagonRight, PpEntryEffect.ppEffectGlitterHexagonDown)
						: (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectGlitterDiamondLeft, PpEntryEffect.ppEffectGlitterDiamondUp, PpEntryEffect.ppEffectGlitterDiamondRight, PpEntryEffect.ppEffectGlitterDiamondDown);
				case "honeycomb": return PpEntryEffect.ppEffectHoneycomb;
				case "flash": return PpEntryEffect.ppEffectFlashbulb;
				case "shred":
					bool rect = e.Str("pattern") == "rectangle", outward = e.Str("dir") == "out";
					return rect ? (outward ? PpEntryEffect.ppEffectShredRectangleOut : PpEntryEffect.ppEffectShredRectangleIn)
						: (outward ? PpEntryEffect.ppEffectShredStripsOut : PpEntryEffect.ppEffectShredStripsIn);
				case "switch": return (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectSwitchLeft, PpEntryEffect.ppEffectSwitchUp, PpEntryEffect.ppEffectSwitchRight, PpEntryEffect.ppEffectSwitchDown);
				case "flip": return (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectFlipLeft, PpEntryEffect.ppEffectFlipUp, PpEntryEffect.ppEffectFlipRight, PpEntryEffect.ppEffectFlipDown);
				case "gallery": return (PpEntryEffect)Pick(dir, lr, PpEntryEffect.ppEffectGalleryLeft, PpEntryEffect.ppEffectGalleryRight);
				case "conveyor": return (PpEntryEffect)Pick(dir, lr, PpEntryEffect.ppEffectConveyorLeft, PpEntryEffect.ppEffectConveyorRight);
				case "pan": return (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectPanLeft, PpEntryEffect.ppEffectPanUp, PpEntryEffect.ppEffectPanRight, PpEntryEffect.ppEffectPanDown);
				case "doors": return (PpEntryEffect)Pick(dir, new[] { "vert", "horz" }, PpEntryEffect.ppEffectDoorsVertical, PpEntryEffect.ppEffectDoorsHorizontal);
				case "window": return (PpEntryEffect)Pick(dir, new[] { "vert", "horz" }, PpEntryEffect.ppEffectWindowVertical, PpEntryEffect.ppEffectWindowHorizontal);
				case "ferris": return (PpEntryEffect)Pick(dir, lr, PpEntryEffect.ppEffectFerrisWheelLeft, PpEntryEffect.ppEffectFerrisWheelRight);
				case "flythrough":
					bool bounce = e.Bool("hasBounce") == true, flyOut = e.Str("dir") == "out";
					return flyOut ? (bounce ? PpEntryEffect.ppEffectFlyThroughOutBounce : PpEntryEffect.ppEffectFlyThroughOut)
						: (bounce ? PpEntryEffect.ppEffectFlyThroughInBounce : PpEntryEffect.ppEffectFlyThroughIn);
				case "warp": return e.Str("dir") == "out" ? PpEntryEffect.ppEffectWarpOut : PpEntryEffect.ppEffectWarpIn;
				case "prism":
					return e.Bool("isContent") == true
						? (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectBoxLeft, PpEntryEffect.ppEffectBoxUp, PpEntryEffect.ppEffectBoxRight, PpEntryEffect.ppEffectBoxDown)
						: (PpEntryEffect)Pick(dir, lurd, PpEntryEffect.ppEffectCubeLeft, PpEntryEffect.ppEffectCubeUp, PpEntryEffect.ppEffectCubeRight, PpEntryEffect.ppEffectCubeDown);
				case "reveal":
					return e.Bool("thruBlk") == true
						? (PpEntryEffect)Pick(dir, lr, PpEntryEffect.ppEffectRevealBlackLeft, PpEntryEffect.ppEffectRevealBlackRight)
						: (PpEntryEffect)Pick(dir, lr, PpEntryEffect.ppEffectRevealSmoothLeft, PpEntryEffect.ppEffectRevealSmoothRight);
				case "wheelReverse": return PpEntryEffect.ppEffectWheelReverse1Spoke;
			}
			return PpEntryEffect.ppEffectMixed;
		}
	}
}
