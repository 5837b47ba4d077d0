// Stand-in for PowerPoint: text frames and text ranges. A TextRange is a span of the shape's text;
// Paragraphs/Lines/Runs/Characters(start, length) slice it 1-based (a start past the end gives an empty
// range at the end, not an error), so that the slices concatenate back to the whole: paragraphs end with
// "\r", lines end with their "\v"/"\r". Fonts, paragraph formats, bullets, rulers and hyperlinks are read
// from the resolved formatting; Bound* come from the text layout, in points, slide coordinates.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using Font = Microsoft.Office.Interop.PowerPoint.Font;

namespace PowerPointStandIn {
	using Microsoft.Office.Core;
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>The text frame of a shape: margins, orientation, ruler and its whole text range.</summary>
	internal sealed class PptTextFrame : TextFrame {
		private static readonly string[] verts = { "horz", "vert270", "vert", "eaVert", "wordArtVert" };
		private static readonly MsoTextOrientation[] orientations = {
			MsoTextOrientation.msoTextOrientationHorizontal, MsoTextOrientation.msoTextOrientationUpward, MsoTextOrientation.msoTextOrientationDownward,
			MsoTextOrientation.msoTextOrientationVerticalFarEast, MsoTextOrientation.msoTextOrientationVertical
		};

		internal PptTextFrame(PptShape shape) {
			Shape = shape;
		}

		internal PptShape Shape { get; }
		private BodyProps Body => Shape.Text.Body;

		private TextLayout layout;
		private int layoutVersion = -1;
		private SizeF layoutSize;
		private BodyProps layoutBody;

		/// <summary>The current layout, rebuilt when the text, the frame's size or its margins changed.</summary>
		internal TextLayout Layout() {
			var body = Shape.Text;
			var size = new SizeF(Shape.W, Shape.H);
			if (layout == null || layoutVersion != body.Version || layoutSize != size || layoutBody != body.Body) {
				layout = TextLayout.Build(body, size.Width, size.Height);
				layoutVersion = body.Version;
				layoutSize = size;
				layoutBody = body.Body;
			}
			return layout;
		}

		public object Parent => Shape;

		public float MarginBottom {
			get => Body.BIns;
			set => Edit(b => b.BIns = value);
		}

		public float MarginLeft {
			get => Body.LIns;
			set => Edit(b => b.LIns = value);
		}

		public float MarginRight {
			get => Body.RIns;
			set => Edit(b => b.RIns = value);
		}

		public float MarginTop {
			get => Body.TIns;
			set => Edit(b => b.TIns = value);
		}

		public MsoTextOrientation Orientation {
			get {
				int i = Array.IndexOf(verts, Body.Vert);
				return i < 0 ? MsoTextOrientation.msoTextOrientationVerticalFarEast : orientations[i];
			}
			set {
				int i = Array.IndexOf(orientations, value);
				Edit(b => b.Vert = verts[Math.Max(0, i)]);
			}
		}

		public TextRange TextRange => new PptTextRange(this, 0, Shape.Text.Length);

		public Ruler Ruler => new PptRuler(Body);

		private void Edit(Action<BodyProps> change) {
			var copy = Body.Copy();
			change(copy);
			Shape.Text.Body = copy;
		}
	}

	/// <summary>The Office 2007 text frame: WordArt preset (prstTxWarp) and the ruler.</summary>
	internal sealed class PptTextFrame2 : TextFrame2 {
		private readonly PptShape shape;

		internal PptTextFrame2(PptShape shape) {
			this.shape = shape;
		}

		/// <summary>A preset for warped (WordArt) text, msoTextEffectMixed for ordinary text.</summary>
		public MsoPresetTextEffect WordArtFormat {
			get => shape.Text.Body.Warp ? MsoPresetTextEffect.msoTextEffect1 : MsoPresetTextEffect.msoTextEffectMixed;
			set {
				var b = shape.Text.Body.Copy();
				b.Warp = value != MsoPresetTextEffect.msoTextEffectMixed;
				shape.Text.Body = b;
			}
		}

		public Ruler2 Ruler => new PptRuler2(shape.Text.Body);
	}

	/// <summary>
	/// A span [Start, Start+Length) of a shape's text. Setting Text replaces the span (a closing "\r" stays)
	/// and the range then covers the new text.
	/// </summary>
	internal sealed class PptTextRange : TextRange {
		private readonly PptTextFrame frame;
		private int start, length;

		internal PptTextRange(PptTextFrame frame, int start, int length) {
			this.frame = frame;
			this.start = start;
			this.length = length;
		}

		private TextBody Body => frame.Shape.Text;
		private int S => Math.Min(start, Body.Length);
		private int E => Math.Min(start + length, Body.Length);

		public int Count => 1;

		public IEnumerator GetEnumerator() => new object[] { this }.GetEnumerator();

		public object Parent => frame;

		public ActionSettings ActionSettings => new PptActionSettings(Props().ToList());

		public float BoundLeft => frame.Shape.X + Box().X;
		public float BoundTop => frame.Shape.Y + Box().Y;
		public float BoundWidth => Box().Width;
		public float BoundHeight => Box().Height;

		private RectangleF Box() => frame.Layout().Bounds(S, E);

		public TextRange Paragraphs(int Start = -1, int Length = -1) {
			var units = new List<int[]>();
			foreach (var p in Body.ParagraphSpans())
				Clip(units, p[0], p[1]);
			return Slice(units, Start, Length);
		}

		public TextRange Characters(int Start = -1, int Length = -1) {
			var units = new List<int[]>();
			for (int i = S; i < E; i++)
				units.Add(new[] { i, i + 1 });
			return Slice(units, Start, Length);
		}

		public TextRange Lines(int Start = -1, int Length = -1) {
			var units = new List<int[]>();
			foreach (var l in frame.Layout().Lines)
				Clip(units, l.Start, l.End);
			return Slice(units, Start, Length);
		}

		/// <summary>Runs: maximal spans of equal character formatting inside this range.</summary>
		public TextRange Runs(int Start = -1, int Length = -1) {
			var units = new List<int[]>();
			int s = S, e = E;
			for (int i = s; i < e;) {
				int j = i + 1;
				while (j < e && Body.Chars[j].Equals(Body.Chars[i]))
					j++;
				units.Add(new[] { i, j });
				i = j;
			}
			return Slice(units, Start, Length);
		}

		/// <summary>Adds the part of unit [a, b) inside this range; an empty range sits in the unit holding it.</summary>
		private void Clip(List<int[]> units, int a, int b) {
			int s = S, e = E;
			if (e > s) {
				if (a < e && b > s)
					units.Add(new[] { Math.Max(a, s), Math.Min(b, e) });
			} else if (units.Count == 0 && a <= s && s <= b)
				units.Add(new[] { s, s });
		}

		/// <summary>
		/// Units Start..Start+Length-1 (1-based) joined into one range. No Start: all of them; no Length:
		/// one. A start past the last unit gives an empty range at the end of this range.
		/// </summary>
		private TextRange Slice(List<int[]> units, int first, int count) {
			if (units.Count == 0)
				return new PptTextRange(frame, E, 0);
			if (first == -1) {
				first = 1;
				count = units.Count;
			}
			if (count == -1)
				count = 1;
			if (first < 1)
				first = 1;
			if (first > units.Count || count <= 0)
				return new PptTextRange(frame, first > units.Count ? E : units[first - 1][0], 0);
			int last = Math.Min(units.Count, first + count - 1);
			return new PptTextRange(frame, units[first - 1][0], units[last - 1][1] - units[first - 1][0]);
		}

		public string Text {
			get => Body.Text.ToString(S, E - S);
			set {
				int s = S;
				length = Body.Replace(s, E - s, value);
				start = s;
			}
		}

		/// <summary>Replaces the range by the current date and time in the given format.</summary>
		public TextRange InsertDateTime(PpDateTimeFormat DateTimeFormat, MsoTriState InsertAsField = MsoTriState.msoFalse) {
			string[] formats = {
				"M/d/yyyy", "M/d/yy", "dddd, MMMM dd, yyyy", "d MMMM yyyy", "MMMM d, yyyy", "d-MMM-yy", "MMMM yy", "MMM-yy",
				"M/d/yy H:mm", "M/d/yy h:mm tt", "H:mm", "H:mm:ss", "h:mm tt", "h:mm:ss tt", "M/d/yyyy"
			};
			int i = (int)DateTimeFormat;
			Text = DateTime.Now.ToString(formats[i >= 1 && i < formats.Length ? i : 0], System.Globalization.CultureInfo.InvariantCulture);
			return this;
		}

		/// <summary>Character formats of the range (of the insertion point for an empty range).</summary>
		internal IEnumerable<CharProps> Props() {
			int s = S, e = E;
			if (e <= s) {
				yield return s < Body.Chars.Count ? Body.Chars[s] : (s == Body.Length && Body.ParagraphSpans().Last()[0] == s ? Body.EndChar : Body.CharAt(s));
				yield break;
			}
			for (int i = s; i < e; i++)
				yield return Body.Chars[i];
		}

		/// <summary>Paragraph formats of the paragraphs the range touches.</summary>
		internal List<ParaProps> Paras() {
			int s = S, e = E;
			var list = new List<ParaProps>();
			var spans = Body.ParagraphSpans();
			foreach (var p in spans) {
				bool hit = e > s ? p[0] < e && p[1] > s : p[0] <= s && (s < p[1] || p[0] == p[1]);
				if (hit)
					list.Add(p[0] < Body.Paras.Count ? Body.Paras[p[0]] : Body.EndPara);
			}
			if (list.Count == 0) {
				var last = spans[spans.Count - 1];
				list.Add(last[0] < Body.Paras.Count ? Body.Paras[last[0]] : Body.EndPara);
			}
			return list;
		}

		internal PptTextFrame Frame => frame;
		internal int StartIndex => S;

		public Font Font => new PptFont(Props().ToList());

		public ParagraphFormat ParagraphFormat => new PptParagraphFormat(this);

		/// <summary>Outline level 1–9 of the first paragraph; setting it changes every paragraph of the range.</summary>
		public int IndentLevel {
			get => Paras()[0].Level;
			set {
				var spans = Body.ParagraphSpans();
				int s = S, e = E;
				foreach (var p in spans) {
					if (!(p[0] < Math.Max(e, s + 1) && p[1] >= s))
						continue;
					var old = p[0] < Body.Paras.Count ? Body.Paras[p[0]] : Body.EndPara;
					var np = old.Copy();
					np.Level = value;
					for (int i = p[0]; i < p[1]; i++)
						Body.Paras[i] = np;
					if (p[0] == p[1] || p[1] == Body.Length)
						Body.EndPara = np;
				}
				Body.Version++;
			}
		}

		public MsoLanguageID LanguageID {
			get {
				var langs = Props().Select(c => c.Lang).Distinct().ToList();
				return langs.Count == 1 ? (MsoLanguageID)langs[0] : MsoLanguageID.msoLanguageIDMixed;
			}
			set {
				for (int i = S; i < E; i++) {
					var c = Body.Chars[i].Copy();
					c.Lang = (int)value;
					Body.Chars[i] = c;
				}
				Body.Version++;
			}
		}

		public override string ToString() => Text;
	}

	/// <summary>
	/// Character formatting of a range; a value that differs inside the range is mixed (tri-states
	/// msoTriStateMixed, size −2, name "").
	/// </summary>
	internal class PptFont : Font {
		protected readonly List<CharProps> chars;

		internal PptFont(List<CharProps> chars) {
			this.chars = chars;
		}

		private MsoTriState Tri(Func<CharProps, bool> get) {
			var v = chars.Select(get).Distinct().ToList();
			return v.Count != 1 ? MsoTriState.msoTriStateMixed : v[0] ? MsoTriState.msoTrue : MsoTriState.msoFalse;
		}

		private T One<T>(Func<CharProps, T> get, T mixed) {
			var v = chars.Select(get).Distinct().ToList();
			return v.Count == 1 ? v[0] : mixed;
		}

		public virtual ColorFormat Color => new PptColorFormat(chars[0].Color);
		public MsoTriState Bold => Tri(c => c.Bold);
		public MsoTriState Italic => Tri(c => c.Italic);
		public MsoTriState Underline => Tri(c => c.Underline);
		public MsoTriState Subscript => Tri(c => c.Baseline < 0);
		public MsoTriState Superscript => Tri(c => c.Baseline > 0);
		public float BaselineOffset => One(c => c.Baseline, -2f);
		public virtual float Size => One(c => c.Size, -2f);
		public virtual string Name => One(c => c.Latin, "");
		public string NameFarEast => One(c => c.Ea, "");
		public string NameAscii => One(c => c.Latin, "");
		public string NameOther => One(c => c.Latin, "");
		public string NameComplexScript => One(c => c.Cs, "");
	}

	/// <summary>A colour as COLORREF.</summary>
	internal sealed class PptColorFormat : ColorFormat {
		internal PptColorFormat(Color c) {
			RGB = Theme.ColorRef(c);
		}

		public int RGB { get; }
	}

	/// <summary>Paragraph formatting of a range (its first paragraph).</summary>
	internal sealed class PptParagraphFormat : ParagraphFormat {
		private readonly PptTextRange range;

		internal PptParagraphFormat(PptTextRange range) {
			this.range = range;
		}

		public Application Application => range.Frame.Shape.Context?.Presentation.Application;

		public object Parent => range;

		public BulletFormat Bullet => new PptBulletFormat(range);

		/// <summary>Space before the paragraph in points (a percentage is taken of the line height).</summary>
		public float SpaceBefore {
			get {
				var p = range.Paras()[0];
				return p.SpcBefPts ?? (p.SpcBefPct ?? 0) * range.Props().First().Size * 1.2f;
			}
		}
	}

	/// <summary>Bullet of a range's first paragraph: kind, character, size, colour, numbering.</summary>
	internal sealed class PptBulletFormat : BulletFormat {
		private readonly PptTextRange range;
		private readonly ParaProps para;

		internal PptBulletFormat(PptTextRange range) {
			this.range = range;
			para = range.Paras()[0];
		}

		public int Character => para.BulletChar;
		public float RelativeSize => para.BulletRelSize;
		public MsoTriState UseTextColor => para.BulletColor.HasValue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
		public Font Font => new PptBulletFont(range.Props().Take(1).ToList(), para);
		public PpBulletType Type => para.BulletType;

		public PpNumberedBulletStyle Style {
			get {
				if (para.AutoNum == null)
					return PpNumberedBulletStyle.ppBulletStyleMixed;
				string n = char.ToUpperInvariant(para.AutoNum[0]) + para.AutoNum.Substring(1);
				n = n.Replace("Lc", "LC").Replace("Uc", "UC").Replace("Db", "DB").Replace("Wd", "WD");
				if (n.EndsWith("ParenR"))
					n += "ight";
				switch (para.AutoNum) {
					case "ea1ChsPlain": n = "SimpChinPlain"; break;
					case "ea1ChsPeriod": n = "SimpChinPeriod"; break;
					case "ea1ChtPlain": n = "TradChinPlain"; break;
					case "ea1ChtPeriod": n = "TradChinPeriod"; break;
					case "arabic1Minus": n = "ArabicAlphaDash"; break;
					case "arabic2Minus": n = "ArabicAbjadDash"; break;
					case "hebrew2Minus": n = "HebrewAlphaDash"; break;
					case "ea1JpnKorPlain": n = "KanjiKoreanPlain"; break;
					case "ea1JpnKorPeriod": n = "KanjiKoreanPeriod"; break;
					case "ea1JpnChsDbPeriod": n = "KanjiSimpChinDBPeriod"; break;
				}
				return Enum.TryParse("ppBullet" + n, out PpNumberedBulletStyle s) ? s : PpNumberedBulletStyle.ppBulletArabicPeriod;
			}
		}

		/// <summary>
		/// The number of a numbered paragraph: its start value plus the numbered paragraphs of the same
		/// level and scheme right before it.
		/// </summary>
		public int Number {
			get {
				var body = range.Frame.Shape.Text;
				var spans = body.ParagraphSpans();
				int at = spans.FindIndex(p => p[0] <= range.StartIndex && range.StartIndex <= p[1] && (p[1] > range.StartIndex || p[0] == p[1]));
				int n = para.StartAt;
				for (int i = at - 1; i >= 0; i--) {
					var pp = spans[i][0] < body.Paras.Count ? body.Paras[spans[i][0]] : body.EndPara;
					if (pp.Level > para.Level)
						continue;
					if (pp.Level < para.Level || pp.BulletType != PpBulletType.ppBulletNumbered || pp.AutoNum != para.AutoNum)
						break;
					n++;
				}
				return n;
			}
		}
	}

	/// <summary>Font of a bullet: the bullet font and colour where the paragraph sets them, else the text's.</summary>
	internal sealed class PptBulletFont : PptFont {
		private readonly ParaProps para;

		internal PptBulletFont(List<CharProps> chars, ParaProps para) : base(chars) {
			this.para = para;
		}

		public override ColorFormat Color => new PptColorFormat(para.BulletColor ?? chars[0].Color);
		public override string Name => para.BulletFont ?? chars[0].Latin;
		public override float Size => chars[0].Size * para.BulletRelSize;
	}

	/// <summary>The ruler: first-line and left margins of the five outline levels.</summary>
	internal sealed class PptRuler : Ruler {
		private readonly BodyProps body;

		internal PptRuler(BodyProps body) {
			this.body = body;
		}

		public RulerLevels Levels => new PptRulerLevels(body);
	}

	internal sealed class PptRulerLevels : RulerLevels {
		private readonly BodyProps body;

		internal PptRulerLevels(BodyProps body) {
			this.body = body;
		}

		public int Count => 5;

		public IEnumerator GetEnumerator() => Enumerable.Range(1, 5).Select(i => this[i]).ToArray().GetEnumerator();

		public RulerLevel this[int Index] {
			get {
				if (Index < 1 || Index > 5)
					throw new COMException("RulerLevels.Item : Integer out of range. " + Index + " is not in the valid range of 1 to 5.", unchecked((int)0x80048240));
				return new PptRulerLevel(body, Index);
			}
		}
	}

	/// <summary>One ruler level: LeftMargin = a:lvlNpPr marL, FirstMargin = marL + indent, in points.</summary>
	internal sealed class PptRulerLevel : RulerLevel, RulerLevel2 {
		private readonly BodyProps body;
		private readonly int level;

		internal PptRulerLevel(BodyProps body, int level) {
			this.body = body;
			this.level = level;
		}

		public float FirstMargin => body.RulerMarL[level - 1] + body.RulerIndent[level - 1];
		public float LeftMargin => body.RulerMarL[level - 1];
	}

	/// <summary>The Office 2007 ruler of TextFrame2; same levels as the ruler.</summary>
	internal sealed class PptRuler2 : Ruler2, RulerLevels2 {
		private readonly BodyProps body;

		internal PptRuler2(BodyProps body) {
			this.body = body;
		}

		public RulerLevels2 Levels => this;

		public RulerLevel2 Item(object Index) {
			int i = Convert.ToInt32(Index);
			if (i < 1 || i > 5)
				throw new COMException("RulerLevels2.Item : Index out of range.", unchecked((int)0x80048240));
			return new PptRulerLevel(body, i);
		}
	}

	/// <summary>Actions of a text range: the click action from the run's a:hlinkClick; no mouse-over action.</summary>
	internal sealed class PptActionSettings : ActionSettings {
		private readonly List<CharProps> chars;

		internal PptActionSettings(List<CharProps> chars) {
			this.chars = chars;
		}

		public int Count => 2;

		public IEnumerator GetEnumerator() => new[] { this[PpMouseActivation.ppMouseClick], this[PpMouseActivation.ppMouseOver] }.GetEnumerator();

		public ActionSetting this[PpMouseActivation Index] {
			get {
				if (Index == PpMouseActivation.ppMouseOver)
					return new PptActionSetting(PpActionType.ppActionNone, null);
				var kinds = chars.Select(c => c.Action + "|" + c.Link).Distinct().Count();
				return kinds == 1 ? new PptActionSetting(chars[0].Action, chars[0].Link) : new PptActionSetting(PpActionType.ppActionMixed, chars.Select(c => c.Link).FirstOrDefault(l => l != null));
			}
		}
	}

	internal sealed class PptActionSetting : ActionSetting, Hyperlink {
		internal PptActionSetting(PpActionType action, string address) {
			Action = action;
			Address = address;
		}

		public PpActionType Action { get; }
		public Hyperlink Hyperlink => this;
		public string Address { get; }
	}
}
