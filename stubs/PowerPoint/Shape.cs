// Stand-in for PowerPoint: the shapes of a slide, master or notes page, read from p:spTree (p:sp, p:pic,
// p:cxnSp, p:graphicFrame, p:grpSp): position and size in points (12700 EMU per point), rotation, flips,
// type, name, geometry and adjustments, fill and line (own, inherited from the layout and master
// placeholder, or from the theme through p:style), picture, media and text frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace PowerPointStandIn {
	using Microsoft.Office.Core;
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>Fill of a shape: none, solid colour, two-colour gradient or picture.</summary>
	internal sealed class FillInfo {
		internal string Kind = "none";
		internal Color Color, Color2;
		internal float Angle;
		internal byte[] Image;

		internal static readonly FillInfo None = new FillInfo();
	}

	/// <summary>Outline of a shape.</summary>
	internal sealed class LineInfo {
		internal bool Visible;
		internal Color Color = Color.Black;
		internal float Weight = 0.75f;
	}

	/// <summary>
	/// The shapes of one slide, master or notes page, in z-order; items by 1-based index or by name.
	/// </summary>
	internal sealed class PptShapes : Shapes {
		internal readonly List<PptShape> List = new List<PptShape>();

		internal PptShapes(object parent, PartContext context, XElement spTree) {
			Parent = parent;
			Context = context;
			if (spTree != null)
				foreach (var e in spTree.Plain(k => k.Name.Namespace == Ns.P))
					if (PptShape.IsShape(e))
						List.Add(new PptShape(this, context, e, r => r));
		}

		internal object Parent { get; }
		internal PartContext Context { get; }

		public int Count => List.Count;

		public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();

		public Shape this[object Index] {
			get {
				if (Index is string name)
					return List.FirstOrDefault(s => s.Name == name) ?? throw new COMException("Item " + name + " not found in the Shapes collection.", unchecked((int)0x80048240));
				int i = Convert.ToInt32(Index);
				if (i < 1 || i > List.Count)
					throw new COMException("Shapes.Item : Integer out of range. " + i + " is not in the valid range of 1 to " + List.Count + ".", unchecked((int)0x80048240));
				return List[i - 1];
			}
		}

		/// <summary>Adds an autoshape of the given type, filled and outlined with the theme's accent 1.</summary>
		public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height) {
			var shape = PptShape.Create(this, Type, Left, Top, Width, Height);
			List.Add(shape);
			return shape;
		}

		/// <summary>Pastes the shape last copied (Shape.Copy) as a new shape of this collection.</summary>
		public ShapeRange Paste() {
			var app = Context?.Presentation.Application;
			if (app?.Clipboard == null)
				throw new COMException("Shapes.Paste : Clipboard is empty or contains data which may not be pasted here.", unchecked((int)0x80048240));
			var copy = app.Clipboard.CloneInto(this);
			List.Add(copy);
			return new PptShapeRange(copy);
		}

		internal int NextId() => List.SelectMany(s => s.SelfAndChildren()).Select(s => s.Id).DefaultIfEmpty(1).Max() + 1;
	}

	/// <summary>A set of shapes (from Duplicate and Paste); items 1-based.</summary>
	internal sealed class PptShapeRange : ShapeRange {
		private readonly List<PptShape> list;

		internal PptShapeRange(params PptShape[] shapes) {
			list = shapes.ToList();
		}

		public Shape this[object Index] {
			get {
				int i = Convert.ToInt32(Index);
				if (i < 1 || i > list.Count)
					throw new COMException("ShapeRange.Item : Integer out of range.", unchecked((int)0x80048240));
				return list[i - 1];
			}
		}

		public int Count => list.Count;

		public IEnumerator GetEnumerator() => list.ToArray().GetEnumerator();
	}

	/// <summary>
	/// One shape. Values are read from the file when the shape is loaded; position, size, rotation, text
	/// and shadow visibility can then be changed by the caller, as in PowerPoint.
	/// </summary>
	internal sealed class PptShape : Shape {
		private static readonly string[] kinds = { "sp", "pic", "cxnSp", "graphicFrame", "grpSp" };

		internal PptShapes Owner;
		internal PartContext Context;
		internal XElement Element;
		internal string Kind;
		internal int Id;
		private string name;
		internal string PhType;
		internal bool IsPlaceholder;
		internal float X, Y, W, H, Rot;
		internal bool FlipH, FlipV;
		internal string Geometry = "rect";
		internal Dictionary<string, float> Adjust = new Dictionary<string, float>();
		internal FillInfo Fill = FillInfo.None;
		internal LineInfo Outline = new LineInfo();
		internal bool ShadowVisible;
		internal TextBody Text;
		internal byte[] Picture;
		internal RectangleF Crop;
		internal List<PptShape> Children = new List<PptShape>();
		internal XElement Table;
		internal string Media;
		internal bool Hidden;
		private PptTextFrame textFrame;
		private MsoTriState? animate;

		internal static bool IsShape(XElement e) => e.Name.Namespace == Ns.P && kinds.Contains(e.Name.LocalName);

		private PptShape() {
		}

		internal PptShape(PptShapes owner, PartContext ctx, XElement e, Func<RectangleF, RectangleF> map) {
			Owner = owner;
			Context = ctx;
			Element = e;
			Kind = e.Name.LocalName;
			var theme = ctx.Theme;
			var nv = e.Elements().FirstOrDefault(c => c.Name.LocalName.StartsWith("nv"));
			var cNvPr = nv.El(Ns.P + "cNvPr");
			Id = cNvPr.Int("id") ?? 0;
			name = cNvPr.Str("name") ?? Kind + " " + Id;
			Hidden = cNvPr.Bool("hidden") == true;
			var nvPr = nv.El(Ns.P + "nvPr");
			var ph = nvPr.El(Ns.P + "ph");
			IsPlaceholder = ph != null;
			PhType = ph == null ? null : ph.Str("type") ?? "obj";
			var chain = new List<XElement> { e };
			if (IsPlaceholder && ctx.Kind != "sldMaster" && ctx.Kind != "notesMaster")
				chain.AddRange(ctx.PlaceholderChain(PhType, ph.Int("idx")));
			XElement SpPr(XElement x) => x.El(Ns.P + (x.Name.LocalName == "grpSp" ? "grpSpPr" : "spPr"));

			// Position: own a:xfrm, else the placeholder's in the layout or master.
			var xfrm = Kind == "graphicFrame" ? e.El(Ns.P + "xfrm") : chain.Select(c => SpPr(c).El(Ns.A + "xfrm")).FirstOrDefault(x => x.El(Ns.A + "off") != null);
			var rect = new RectangleF(xfrm.El(Ns.A + "off").Pt("x") ?? 0, xfrm.El(Ns.A + "off").Pt("y") ?? 0, xfrm.El(Ns.A + "ext").Pt("cx") ?? 0, xfrm.El(Ns.A + "ext").Pt("cy") ?? 0);
			var abs = map(rect);
			X = abs.X;
			Y = abs.Y;
			W = abs.Width;
			H = abs.Height;
			Rot = (xfrm.Int("rot") ?? 0) / 60000f;
			FlipH = xfrm.Bool("flipH") == true;
			FlipV = xfrm.Bool("flipV") == true;

			var geom = chain.Select(c => SpPr(c).El(Ns.A + "prstGeom")).FirstOrDefault(g => g != null);
			if (geom != null) {
				Geometry = geom.Str("prst") ?? "rect";
				foreach (var gd in geom.El(Ns.A + "avLst")?.Elements(Ns.A + "gd") ?? Enumerable.Empty<XElement>()) {
					var f = (gd.Str("fmla") ?? "").Split(' ');
					if (f.Length == 2 && f[0] == "val" && float.TryParse(f[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out float v))
						Adjust[gd.Str("name")] = v / 100000f;
				}
			} else if (chain.Any(c => SpPr(c).El(Ns.A + "custGeom") != null))
				Geometry = "cust";

			var style = e.El(Ns.P + "style");
			Fill = ReadFill(chain.Select(SpPr), style, theme, ctx);
			Outline = ReadLine(chain.Select(SpPr), style, theme);
			var effects = SpPr(e).El(Ns.A + "effectLst");
			ShadowVisible = effects != null ? effects.El(Ns.A + "outerShdw") != null : theme.EffectShadow(style.El(Ns.A + "effectRef").Int("idx") ?? 0);

			if (Kind == "pic") {
				var blip = e.El(Ns.P + "blipFill");
				Picture = ctx.Blob(blip.El(Ns.A + "blip"), Ns.R + "embed") ?? ctx.Blob(blip.El(Ns.A + "blip"), Ns.R + "link");
				var src = blip.El(Ns.A + "srcRect");
				Crop = new RectangleF((src.Int("l") ?? 0) / 100000f, (src.Int("t") ?? 0) / 100000f, (src.Int("r") ?? 0) / 100000f, (src.Int("b") ?? 0) / 100000f);
				var media = nvPr?.Elements().FirstOrDefault(c => c.Name.Namespace == Ns.A && c.Name.LocalName.EndsWith("File"));
				if (media != null)
					Media = media.Name.LocalName == "videoFile" || media.Name.LocalName == "quickTimeFile" ? "movie" : "sound";
			}
			if (Kind == "sp" && PhType != "sldImg") {
				var styles = new TextStyleChain { Context = ctx, FontRef = style.El(Ns.A + "fontRef") };
				foreach (var c in chain) {
					var lst = c.El(Ns.P + "txBody").El(Ns.A + "lstStyle");
					if (lst != null) {
						styles.Lists.Add(lst);
						if (c == e)
							styles.OwnCount = 1;
					}
				}
				var tx = ctx.Master?.TxStyles;
				if (ctx.Kind == "notes" || ctx.Kind == "notesMaster") {
					if (IsPlaceholder && tx != null)
						styles.Lists.Add(tx);
				} else if (IsPlaceholder && PartContext.MasterKind(PhType) == "title")
					AddIfAny(styles.Lists, tx.El(Ns.P + "titleStyle"));
				else if (IsPlaceholder && PartContext.MasterKind(PhType) == "body")
					AddIfAny(styles.Lists, tx.El(Ns.P + "bodyStyle"));
				else if (!IsPlaceholder)
					AddIfAny(styles.Lists, ctx.Presentation.DefaultTextStyle);
				AddIfAny(styles.Lists, tx.El(Ns.P + "otherStyle"));
				if (ctx.Kind == "notes" || ctx.Kind == "notesMaster")
					AddIfAny(styles.Lists, ctx.Presentation.DefaultTextStyle);
				var bodies = chain.Select(c => c.El(Ns.P + "txBody").El(Ns.A + "bodyPr")).Where(b => b != null).ToList();
				Text = TextBody.Parse(e.El(Ns.P + "txBody"), bodies, styles);
			}
			if (Kind == "graphicFrame") {
				var data = e.Descendants(Ns.A + "graphicData").FirstOrDefault();
				Table = data.El(Ns.A + "tbl");
				var fallbackPic = e.Descendants(Ns.P + "pic").FirstOrDefault();
				if (fallbackPic != null)
					Picture = ctx.Blob(fallbackPic.El(Ns.P + "blipFill").El(Ns.A + "blip"), Ns.R + "embed");
			}
			if (Kind == "grpSp") {
				var off = xfrm.El(Ns.A + "chOff");
				var ext = xfrm.El(Ns.A + "chExt");
				float cx = off.Pt("x") ?? rect.X, cy = off.Pt("y") ?? rect.Y, cw = ext.Pt("cx") ?? rect.Width, ch = ext.Pt("cy") ?? rect.Height;
				float sx = cw > 0 ? rect.Width / cw : 1, sy = ch > 0 ? rect.Height / ch : 1;
				Func<RectangleF, RectangleF> inner = r => map(new RectangleF(rect.X + (r.X - cx) * sx, rect.Y + (r.Y - cy) * sy, r.Width * sx, r.Height * sy));
				foreach (var c in e.Plain(k => k.Name.Namespace == Ns.P))
					if (IsShape(c))
						Children.Add(new PptShape(owner, ctx, c, inner));
			}
		}

		private static void AddIfAny(List<XElement> list, XElement e) {
			if (e != null && !list.Contains(e))
				list.Add(e);
		}

		/// <summary>This shape and, for a group, all shapes inside it.</summary>
		internal IEnumerable<PptShape> SelfAndChildren() {
			yield return this;
			foreach (var c in Children)
				foreach (var x in c.SelfAndChildren())
					yield return x;
		}

		/// <summary>
		/// The fill: the first fill element of the shape's properties (own, then placeholder chain), else
		/// the theme fill style of p:style/a:fillRef in the colour that a:fillRef gives.
		/// </summary>
		private static FillInfo ReadFill(IEnumerable<XElement> spPrs, XElement style, Theme theme, PartContext ctx) {
			foreach (var spPr in spPrs) {
				var f = FillOf(spPr, theme, null, ctx);
				if (f != null)
					return f;
			}
			var fillRef = style.El(Ns.A + "fillRef");
			int idx = fillRef.Int("idx") ?? 0;
			if (idx == 0)
				return FillInfo.None;
			var ph = theme.Resolve(fillRef);
			var styleFill = theme.FillStyle(idx >= 1000 ? idx - 1000 : idx);
			if (styleFill != null) {
				var holder = new XElement("holder", styleFill);
				var f = FillOf(holder, theme, ph, ctx);
				if (f != null)
					return f;
			}
			return ph.HasValue ? new FillInfo { Kind = "solid", Color = ph.Value } : FillInfo.None;
		}

		internal static FillInfo FillOf(XElement holder, Theme theme, Color? phClr, PartContext ctx) {
			if (holder == null)
				return null;
			foreach (var c in holder.Elements()) {
				switch (c.Name.LocalName) {
					case "noFill":
						return FillInfo.None;
					case "solidFill":
						return new FillInfo { Kind = "solid", Color = theme.Resolve(c, phClr) ?? Color.Black };
					case "gradFill":
						var stops = c.El(Ns.A + "gsLst")?.Elements(Ns.A + "gs").OrderBy(g => g.Int("pos") ?? 0).ToList() ?? new List<XElement>();
						if (stops.Count == 0)
							return FillInfo.None;
						return new FillInfo {
							Kind = "gradient", Color = theme.Resolve(stops[0], phClr) ?? Color.Black, Color2 = theme.Resolve(stops[stops.Count - 1], phClr) ?? Color.Black,
							Angle = (c.El(Ns.A + "lin").Int("ang") ?? 5400000) / 60000f
						};
					case "pattFill":
						return new FillInfo { Kind = "solid", Color = theme.Resolve(c.El(Ns.A + "fgClr"), phClr) ?? Color.Black };
					case "blipFill":
						return new FillInfo { Kind = "picture", Image = ctx.Blob(c.El(Ns.A + "blip"), Ns.R + "embed") };
					case "grpFill":
						return FillInfo.None;
				}
			}
			return null;
		}

		/// <summary>
		/// The outline: the first a:ln with a fill (own, then placeholder chain); without one, p:style's
		/// a:lnRef (idx 0: none) in its colour with the theme line width.
		/// </summary>
		private static LineInfo ReadLine(IEnumerable<XElement> spPrs, XElement style, Theme theme) {
			var lns = spPrs.Select(s => s.El(Ns.A + "ln")).Where(l => l != null).ToList();
			var line = new LineInfo();
			var lnRef = style.El(Ns.A + "lnRef");
			int idx = lnRef.Int("idx") ?? 0;
			line.Weight = lns.Select(l => l.Pt("w")).FirstOrDefault(w => w != null) ?? (idx > 0 ? theme.LineWidth(idx) : 0.75f);
			var fill = lns.Select(l => l.Elements().FirstOrDefault(c => c.Name.LocalName.EndsWith("Fill"))).FirstOrDefault(c => c != null);
			if (fill != null) {
				line.Visible = fill.Name.LocalName != "noFill";
				line.Color = (fill.Name.LocalName == "gradFill" ? theme.Resolve(fill.Descendants(Ns.A + "gs").FirstOrDefault()) : theme.Resolve(fill)) ?? Color.Black;
			} else if (idx > 0) {
				line.Visible = true;
				line.Color = theme.Resolve(lnRef) ?? Color.Black;
			}
			return line;
		}

		/// <summary>A new autoshape (Shapes.AddShape).</summary>
		internal static PptShape Create(PptShapes owner, MsoAutoShapeType type, float left, float top, float width, float height) {
			var theme = owner.Context?.Theme ?? new Theme(null, null);
			var s = new PptShape {
				Owner = owner, Context = owner.Context, Kind = "sp", Id = owner.NextId(), X = left, Y = top, W = width, H = height,
				Geometry = Presets.Name(type) ?? "rect",
				Fill = new FillInfo { Kind = "solid", Color = theme.Scheme("accent1") },
				Outline = new LineInfo { Visible = true, Color = theme.Scheme("accent1"), Weight = 2 },
			};
			s.name = (Presets.Name(type) ?? "Shape") + " " + s.Id;
			s.Text = new TextBody();
			s.Text.EndChar.Color = theme.Scheme("lt1");
			s.Text.Body.Anchor = "ctr";
			s.Text.EndPara.Align = "ctr";
			return s;
		}

		/// <summary>A copy of this shape (and its children) belonging to owner, with a new id.</summary>
		internal PptShape CloneInto(PptShapes owner) {
			var s = (PptShape)MemberwiseClone();
			s.Owner = owner;
			s.Id = owner.NextId();
			s.Text = Text?.Clone();
			s.Adjust = new Dictionary<string, float>(Adjust);
			s.Children = Children.Select(c => c.CloneInto(owner)).ToList();
			s.textFrame = null;
			return s;
		}

		public object Parent => Owner.Parent;

		/// <summary>Removes the shape from its slide.</summary>
		public void Delete() {
			if (!Owner.List.Remove(this))
				throw new COMException("Shape.Delete : The shape has already been deleted.", unchecked((int)0x80048240));
		}

		public Adjustments Adjustments => new PptAdjustments(this);

		public MsoAutoShapeType AutoShapeType {
			get {
				if (Kind == "grpSp" || Kind == "graphicFrame")
					return MsoAutoShapeType.msoShapeMixed;
				if (Geometry == "cust")
					return MsoAutoShapeType.msoShapeNotPrimitive;
				return Presets.Type(Geometry);
			}
		}

		public float Height {
			get => H;
			set => Resize(W, value);
		}

		public MsoTriState HorizontalFlip => FlipH ? MsoTriState.msoTrue : MsoTriState.msoFalse;

		public float Left {
			get => X;
			set => Move(value - X, 0);
		}

		public LineFormat Line => new PptLineFormat(this);

		public string Name => name;

		public float Rotation {
			get => Rot;
			set => Rot = (value % 360 + 360) % 360;
		}

		public ShadowFormat Shadow => new PptShadowFormat(this);

		public TextEffectFormat TextEffect => new PptTextEffect(this);

		/// <summary>The text frame; shapes that cannot hold text (pictures, lines, tables, groups) refuse it.</summary>
		public TextFrame TextFrame {
			get {
				if (Text == null)
					throw new COMException("Shape.TextFrame : This type of shape cannot have a text frame.", unchecked((int)0x80048240));
				return textFrame ?? (textFrame = new PptTextFrame(this));
			}
		}

		public float Top {
			get => Y;
			set => Move(0, value - Y);
		}

		/// <summary>
		/// The shape's kind: placeholder, group, table, chart, OLE object, media, picture, text box, line,
		/// freeform or autoshape.
		/// </summary>
		public MsoShapeType Type {
			get {
				if (IsPlaceholder)
					return MsoShapeType.msoPlaceholder;
				switch (Kind) {
					case "grpSp": return MsoShapeType.msoGroup;
					case "graphicFrame":
						string uri = Element?.Descendants(Ns.A + "graphicData").FirstOrDefault().Str("uri") ?? "";
						return Table != null ? MsoShapeType.msoTable : uri.EndsWith("/chart") ? MsoShapeType.msoChart
							: uri.EndsWith("/diagram") ? MsoShapeType.msoSmartArt : MsoShapeType.msoEmbeddedOLEObject;
					case "pic": return Media != null ? MsoShapeType.msoMedia : MsoShapeType.msoPicture;
				}
				if (Geometry == "line" || Geometry == "straightConnector1")
					return MsoShapeType.msoLine;
				if (Kind == "sp" && Element?.Descendants(Ns.P + "cNvSpPr").FirstOrDefault().Bool("txBox") == true)
					return MsoShapeType.msoTextBox;
				return Geometry == "cust" ? MsoShapeType.msoFreeform : MsoShapeType.msoAutoShape;
			}
		}

		public MsoTriState VerticalFlip => FlipV ? MsoTriState.msoTrue : MsoTriState.msoFalse;

		public float Width {
			get => W;
			set => Resize(value, H);
		}

		public int ZOrderPosition => Owner.List.IndexOf(this) + 1;

		public LinkFormat LinkFormat => new PptLinkFormat(this);

		public AnimationSettings AnimationSettings => new PptAnimationSettings(this);

		/// <summary>Puts the shape on the application's clipboard (Shapes.Paste).</summary>
		public void Copy() {
			var app = Context?.Presentation.Application;
			if (app != null)
				app.Clipboard = CloneInto(Owner);
		}

		/// <summary>Adds a copy of the shape on top of its slide and returns it.</summary>
		public ShapeRange Duplicate() {
			var copy = CloneInto(Owner);
			Owner.List.Add(copy);
			return new PptShapeRange(copy);
		}

		public PpMediaType MediaType => Media == "movie" ? PpMediaType.ppMediaTypeMovie : Media == "sound" ? PpMediaType.ppMediaTypeSound : PpMediaType.ppMediaTypeOther;

		public MsoTriState HasTextFrame => Text != null ? MsoTriState.msoTrue : MsoTriState.msoFalse;

		public SoundFormat SoundFormat => new PptSoundFormat(this);

		/// <summary>Writes the shape as a picture (PNG with alpha, JPG, BMP, GIF or EMF) exactly to PathName.</summary>
		public void Export(string PathName, PpShapeFormat Filter, int ScaleWidth = 0, int ScaleHeight = 0, PpExportMode ExportMode = PpExportMode.ppRelativeToSlide)
			=> Renderer.ExportShape(this, PathName, Filter, ScaleWidth, ScaleHeight, ExportMode);

		public TextFrame2 TextFrame2 {
			get {
				if (Text == null)
					throw new COMException("Shape.TextFrame2 : This type of shape cannot have a text frame.", unchecked((int)0x80048240));
				return new PptTextFrame2(this);
			}
		}

		private void Move(float dx, float dy) {
			foreach (var s in SelfAndChildren()) {
				s.X += dx;
				s.Y += dy;
			}
		}

		private void Resize(float w, float h) {
			float sx = W != 0 ? w / W : 1, sy = H != 0 ? h / H : 1;
			foreach (var c in Children.SelectMany(c => c.SelfAndChildren())) {
				c.X = X + (c.X - X) * sx;
				c.Y = Y + (c.Y - Y) * sy;
				c.W *= sx;
				c.H *= sy;
			}
			W = w;
			H = h;
		}

		/// <summary>The effects of the slide's main sequence that target this shape.</summary>
		internal IEnumerable<PptEffect> Effects() {
			var slide = Owner.Parent as PptSlide;
			if (slide == null)
				return Enumerable.Empty<PptEffect>();
			return ((PptSequence)slide.TimeLine.MainSequence).List.Where(e => e.Shape == this);
		}

		internal MsoTriState Animate {
			get => animate ?? (Effects().Any() ? MsoTriState.msoTrue : MsoTriState.msoFalse);
			set => animate = value;
		}

		/// <summary>
		/// The media part of a media shape: the related part (embedded) or the external target (linked).
		/// </summary>
		internal PartRel MediaRel() {
			var nvPr = Element?.El(Ns.P + "nvPicPr").El(Ns.P + "nvPr");
			var media = nvPr?.Elements().FirstOrDefault(c => c.Name.Namespace == Ns.A && c.Name.LocalName.EndsWith("File"));
			var rel = Context.Rel((string)media?.Attribute(Ns.R + "link") ?? (string)media?.Attribute(Ns.R + "embed"));
			if (rel == null || !rel.External) {
				var p14 = nvPr?.Descendants(Ns.P14 + "media").FirstOrDefault();
				rel = Context.Rel((string)p14?.Attribute(Ns.R + "link")) ?? rel ?? Context.Rel((string)p14?.Attribute(Ns.R + "embed"));
			}
			return rel;
		}
	}

	/// <summary>Adjustment values of the geometry as fractions (a:gd "val N" / 100000), 1-based.</summary>
	internal sealed class PptAdjustments : Adjustments {
		private readonly PptShape shape;

		internal PptAdjustments(PptShape shape) {
			this.shape = shape;
		}

		public float this[int Index] {
			get {
				if (shape.Adjust.TryGetValue("adj" + Index, out float v) || (Index == 1 && shape.Adjust.TryGetValue("adj", out v)))
					return v;
				return Presets.DefaultAdjust(shape.Geometry, Index);
			}
		}
	}

	internal sealed class PptLineFormat : LineFormat {
		private readonly PptShape shape;

		internal PptLineFormat(PptShape shape) {
			this.shape = shape;
		}

		public MsoTriState Visible => shape.Outline.Visible ? MsoTriState.msoTrue : MsoTriState.msoFalse;

		public float Weight => shape.Outline.Weight;
	}

	internal sealed class PptShadowFormat : ShadowFormat {
		private readonly PptShape shape;

		internal PptShadowFormat(PptShape shape) {
			this.shape = shape;
		}

		public MsoTriState Visible {
			get => shape.ShadowVisible ? MsoTriState.msoTrue : MsoTriState.msoFalse;
			set => shape.ShadowVisible = value != MsoTriState.msoFalse;
		}
	}

	/// <summary>
	/// WordArt settings. Text and FontName are the text frame's; a shape without a text frame refuses
	/// them as PowerPoint does for shapes that are not WordArt.
	/// </summary>
	internal sealed class PptTextEffect : TextEffectFormat {
		private readonly PptShape shape;

		internal PptTextEffect(PptShape shape) {
			this.shape = shape;
		}

		private TextBody Body => shape.Text ?? throw new COMException("TextEffect.Text : This member can only be accessed for a WordArt object.", unchecked((int)0x80048240));

		public string FontName {
			get => Body.CharAt(0).Latin;
			set {
				var body = Body;
				for (int i = 0; i < body.Chars.Count; i++) {
					var c = body.Chars[i].Copy();
					c.Latin = value;
					body.Chars[i] = c;
				}
				body.Version++;
			}
		}

		public string Text {
			get => Body.Text.ToString();
			set => Body.Replace(0, Body.Length, value);
		}
	}

	/// <summary>Source of linked media; embedded media has none and is refused.</summary>
	internal sealed class PptLinkFormat : LinkFormat {
		private readonly PptShape shape;

		internal PptLinkFormat(PptShape shape) {
			this.shape = shape;
		}

		public string SourceFullName {
			get {
				var rel = shape.Media != null ? shape.MediaRel() : null;
				if (rel == null || !rel.External)
					throw new COMException("LinkFormat (unknown member) : Invalid request. This property only applies to linked objects.", unchecked((int)0x80048240));
				return PptSoundFormat.LocalPath(rel.Target, shape);
			}
		}
	}

	/// <summary>
	/// Sound of a media shape: the linked file's path, or the embedded data written out by Export; Type
	/// is told by the data (RIFF/WAVE, MIDI).
	/// </summary>
	internal sealed class PptSoundFormat : SoundFormat {
		private readonly PptShape shape;

		internal PptSoundFormat(PptShape shape) {
			this.shape = shape;
		}

		private byte[] Data() {
			var rel = shape.Media == "sound" ? shape.MediaRel() : null;
			if (rel == null)
				return null;
			if (!rel.External)
				return shape.Context.Presentation.Package.Bytes(rel.Target);
			string path = LocalPath(rel.Target, shape);
			return File.Exists(path) ? File.ReadAllBytes(path) : null;
		}

		public PpSoundFormatType Export(string FileName) {
			var data = Data();
			if (data == null)
				return PpSoundFormatType.ppSoundFormatNone;
			File.WriteAllBytes(FileName, data);
			return TypeOf(data);
		}

		public PpSoundFormatType Type => TypeOf(Data());

		public string SourceFullName {
			get {
				var rel = shape.Media == "sound" ? shape.MediaRel() : null;
				return rel != null && rel.External ? LocalPath(rel.Target, shape) : "";
			}
		}

		private static PpSoundFormatType TypeOf(byte[] d) {
			if (d == null)
				return PpSoundFormatType.ppSoundFormatNone;
			if (d.Length > 12 && d[0] == 'R' && d[1] == 'I' && d[2] == 'F' && d[3] == 'F' && d[8] == 'W' && d[9] == 'A' && d[10] == 'V' && d[11] == 'E')
				return PpSoundFormatType.ppSoundFormatWAV;
			if (d.Length > 4 && d[0] == 'M' && d[1] == 'T' && d[2] == 'h' && d[3] == 'd')
				return PpSoundFormatType.ppSoundFormatMIDI;
			return PpSoundFormatType.ppSoundFormatNone;
		}

		/// <summary>A link target as a file path: file: URIs unwrapped, relative ones taken from the presentation's folder.</summary>
		internal static string LocalPath(string target, PptShape shape) {
			if (target.StartsWith("file:", StringComparison.OrdinalIgnoreCase))
				return new Uri(target).LocalPath;
			if (Path.IsPathRooted(target) || target.Contains(":"))
				return target;
			return Path.Combine(Path.GetDirectoryName(shape.Context.Presentation.FullName), target);
		}
	}

	/// <summary>Whether the shape is animated, and its media play settings.</summary>
	internal sealed class PptAnimationSettings : AnimationSettings {
		private readonly PptShape shape;

		internal PptAnimationSettings(PptShape shape) {
			this.shape = shape;
		}

		public PlaySettings PlaySettings => new PptPlaySettings(shape);

		public MsoTriState Animate {
			get => shape.Animate;
			set => shape.Animate = value;
		}
	}

	/// <summary>
	/// Media play settings: PlayOnEntry when the main sequence plays the media; HideWhileNotPlaying from
	/// the media node's showWhenStopped="0" in p:timing.
	/// </summary>
	internal sealed class PptPlaySettings : PlaySettings {
		private readonly PptShape shape;

		internal PptPlaySettings(PptShape shape) {
			this.shape = shape;
		}

		public MsoTriState HideWhileNotPlaying {
			get {
				var timing = shape.Context.Root.Descendants(Ns.P + "cMediaNode");
				foreach (var node in timing)
					if (node.Descendants(Ns.P + "spTgt").Any(t => t.Int("spid") == shape.Id))
						return node.Bool("showWhenStopped") == false ? MsoTriState.msoTrue : MsoTriState.msoFalse;
				return MsoTriState.msoFalse;
			}
		}

		public MsoTriState PlayOnEntry => shape.Effects().Any(e => e.EffectType == MsoAnimEffect.msoAnimEffectMediaPlay) ? MsoTriState.msoTrue : MsoTriState.msoFalse;
	}
}
