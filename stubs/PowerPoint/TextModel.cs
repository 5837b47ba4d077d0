// Stand-in for PowerPoint: the text of a shape as PowerPoint keeps it — one string whose paragraphs end
// with "\r" (the last one without) and whose line breaks (a:br) are "\v" — with the character and
// paragraph formatting resolved through DrawingML's inheritance chain (run, shape list style, layout and
// master placeholders, master text styles, presentation default style, theme).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace PowerPointStandIn {
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>
	/// Resolved formatting of one character. Runs are maximal spans of equal CharProps.
	/// </summary>
	internal sealed class CharProps : IEquatable<CharProps> {
		internal float Size = 18;
		internal bool Bold, Italic, Underline;
		internal string Latin = "", Ea = "", Cs = "";
		internal Color Color = Color.Black;
		internal float Baseline;
		internal int Lang = 1033;
		internal PpActionType Action = PpActionType.ppActionNone;
		internal string Link;

		internal CharProps Copy() => (CharProps)MemberwiseClone();

		public bool Equals(CharProps o) => o != null && Size == o.Size && Bold == o.Bold && Italic == o.Italic && Underline == o.Underline
			&& Latin == o.Latin && Ea == o.Ea && Cs == o.Cs && Color.ToArgb() == o.Color.ToArgb() && Baseline == o.Baseline
			&& Lang == o.Lang && Action == o.Action && Link == o.Link;

		public override bool Equals(object obj) => Equals(obj as CharProps);

		public override int GetHashCode() => Size.GetHashCode() ^ (Latin ?? "").GetHashCode() ^ Color.ToArgb();
	}

	/// <summary>
	/// Resolved formatting of one paragraph: level, alignment, indents, spacing and bullet.
	/// </summary>
	internal sealed class ParaProps {
		internal int Level = 1;
		internal string Align = "l";
		internal float MarL, Indent;
		internal float? SpcBefPts, SpcBefPct, SpcAftPts, SpcAftPct, LnSpcPct, LnSpcPts;
		internal PpBulletType BulletType = PpBulletType.ppBulletNone;
		internal int BulletChar;
		internal string BulletFont;
		internal float BulletRelSize = 1;
		internal Color? BulletColor;
		internal string AutoNum;
		internal int StartAt = 1;
		internal byte[] BulletPicture;

		internal ParaProps Copy() => (ParaProps)MemberwiseClone();
	}

	/// <summary>
	/// Text frame settings (a:bodyPr) resolved through the placeholder chain, plus the ruler (a:lvlNpPr
	/// margins of levels 1–5).
	/// </summary>
	internal sealed class BodyProps {
		internal float LIns = 7.2f, TIns = 3.6f, RIns = 7.2f, BIns = 3.6f;
		internal string Anchor = "t", Vert = "horz";
		internal bool Wrap = true, Warp;
		internal float FontScale = 1, LnSpcReduction;
		internal float[] RulerMarL = new float[5], RulerIndent = new float[5];

		internal BodyProps Copy() {
			var b = (BodyProps)MemberwiseClone();
			b.RulerMarL = (float[])RulerMarL.Clone();
			b.RulerIndent = (float[])RulerIndent.Clone();
			return b;
		}
	}

	/// <summary>
	/// The list styles that a shape's text inherits from, in priority order: the shape's own a:lstStyle,
	/// then (after the style's a:fontRef) the layout and master placeholders' list styles, the master's
	/// text style of the placeholder's kind and the presentation's default text style.
	/// </summary>
	internal sealed class TextStyleChain {
		internal readonly List<XElement> Lists = new List<XElement>();
		internal int OwnCount;
		internal XElement FontRef;
		internal PartContext Context;

		internal IEnumerable<XElement> Levels(int level) {
			string name = "lvl" + Math.Max(1, Math.Min(9, level)) + "pPr";
			foreach (var l in Lists) {
				var e = l.Element(Ns.A + name);
				if (e != null)
					yield return e;
			}
		}
	}

	/// <summary>
	/// A shape's text: the characters with one CharProps and one ParaProps each. EndPara/EndChar give the
	/// formatting of an empty last paragraph. Version changes with every edit (layouts are cached by it).
	/// </summary>
	internal sealed class TextBody {
		internal StringBuilder Text = new StringBuilder();
		internal List<CharProps> Chars = new List<CharProps>();
		internal List<ParaProps> Paras = new List<ParaProps>();
		internal ParaProps EndPara = new ParaProps();
		internal CharProps EndChar = new CharProps();
		internal BodyProps Body = new BodyProps();
		internal int Version;

		internal int Length => Text.Length;

		internal TextBody Clone() {
			return new TextBody {
				Text = new StringBuilder(Text.ToString()), Chars = new List<CharProps>(Chars), Paras = new List<ParaProps>(Paras),
				EndPara = EndPara, EndChar = EndChar, Body = Body.Copy()
			};
		}

		internal CharProps CharAt(int i) => i < Chars.Count ? Chars[i] : (Chars.Count > 0 && i > 0 ? Chars[Chars.Count - 1] : EndChar);

		internal ParaProps ParaAt(int i) => i < Paras.Count ? Paras[i] : EndPara;

		/// <summary>
		/// Paragraph spans [start, end) over the text; each but the last includes its "\r". There is always
		/// at least one (empty text has one empty paragraph; a text ending in "\r" has an empty last one).
		/// </summary>
		internal List<int[]> ParagraphSpans() {
			var spans = new List<int[]>();
			int s = 0;
			for (int i = 0; i < Text.Length; i++)
				if (Text[i] == '\r') {
					spans.Add(new[] { s, i + 1 });
					s = i + 1;
				}
			spans.Add(new[] { s, Text.Length });
			return spans;
		}

		/// <summary>
		/// Replaces [start, start+length) by text and returns the length of the new span. New characters take the formatting of the first replaced
		/// character (or of the one before an insertion point). A "\r" closing the replaced span stays when
		/// the new text does not end with one, so that setting a paragraph's text keeps the paragraph.
		/// </summary>
		internal int Replace(int start, int length, string text) {
			text = (text ?? "").Replace("\r\n", "\r").Replace('\n', '\r');
			CharProps cp = length > 0 ? Chars[start] : CharAt(start > 0 ? start - 1 : start);
			ParaProps pp = length > 0 ? Paras[start] : (start < Paras.Count ? Paras[start] : (start > 0 ? Paras[start - 1] : EndPara));
			int kept = 0;
			if (length > 0 && Text[start + length - 1] == '\r' && !text.EndsWith("\r")) {
				length--;
				kept = 1;
			}
			if (start == 0 && length == Text.Length && text.Length == 0) {
				EndChar = Chars.Count > 0 ? Chars[0] : EndChar;
				EndPara = Paras.Count > 0 ? Paras[0] : EndPara;
			}
			Text.Remove(start, length);
			Chars.RemoveRange(start, length);
			Paras.RemoveRange(start, length);
			Text.Insert(start, text);
			Chars.InsertRange(start, Enumerable.Repeat(cp, text.Length));
			Paras.InsertRange(start, Enumerable.Repeat(pp, text.Length));
			Version++;
			return text.Length + kept;
		}

		/// <summary>
		/// Reads a:txBody (null: an empty text frame) of a shape. bodyChain holds the a:bodyPr elements of
		/// the shape and its layout and master placeholders, first the shape's own.
		/// </summary>
		internal static TextBody Parse(XElement txBody, List<XElement> bodyChain, TextStyleChain styles) {
			var body = new TextBody();
			body.Body = ParseBody(bodyChain, styles);
			var paras = txBody?.Elements(Ns.A + "p").ToList() ?? new List<XElement>();
			for (int pi = 0; pi < paras.Count; pi++) {
				var p = paras[pi];
				var pPr = p.El(Ns.A + "pPr");
				int level = (pPr.Int("lvl") ?? 0) + 1;
				var levels = styles.Levels(level).ToList();
				var pp = ResolvePara(pPr, levels, level, styles);
				int paraStart = body.Text.Length;
				XElement endRPr = null;
				foreach (var c in p.Elements()) {
					string name = c.Name.LocalName;
					if (name == "r" || name == "fld") {
						var cp = ResolveChar(c.El(Ns.A + "rPr"), levels, styles);
						string t = (string)c.Element(Ns.A + "t") ?? "";
						foreach (char ch in t) {
							body.Text.Append(ch == '\n' ? '\v' : ch);
							body.Chars.Add(cp);
							body.Paras.Add(pp);
						}
					} else if (name == "br") {
						body.Text.Append('\v');
						body.Chars.Add(ResolveChar(c.El(Ns.A + "rPr"), levels, styles));
						body.Paras.Add(pp);
					} else if (name == "endParaRPr")
						endRPr = c;
				}
				var endChar = body.Text.Length > paraStart ? body.Chars[body.Chars.Count - 1] : ResolveChar(endRPr, levels, styles);
				if (pi < paras.Count - 1) {
					body.Text.Append('\r');
					body.Chars.Add(endChar);
					body.Paras.Add(pp);
				} else {
					body.EndPara = pp;
					body.EndChar = endChar;
				}
			}
			if (paras.Count == 0) {
				var levels = styles.Levels(1).ToList();
				body.EndPara = ResolvePara(null, levels, 1, styles);
				body.EndChar = ResolveChar(null, levels, styles);
			}
			return body;
		}

		private static BodyProps ParseBody(List<XElement> chain, TextStyleChain styles) {
			var b = new BodyProps();
			string Attr(string name) => chain.Select(e => e.Str(name)).FirstOrDefault(v => v != null);
			b.LIns = (Attr("lIns") is string l ? long.Parse(l, CultureInfo.InvariantCulture) : 91440) / X.EmuPerPoint;
			b.RIns = (Attr("rIns") is string r ? long.Parse(r, CultureInfo.InvariantCulture) : 91440) / X.EmuPerPoint;
			b.TIns = (Attr("tIns") is string t ? long.Parse(t, CultureInfo.InvariantCulture) : 45720) / X.EmuPerPoint;
			b.BIns = (Attr("bIns") is string bo ? long.Parse(bo, CultureInfo.InvariantCulture) : 45720) / X.EmuPerPoint;
			b.Anchor = Attr("anchor") ?? "t";
			b.Vert = Attr("vert") ?? "horz";
			b.Wrap = Attr("wrap") != "none";
			var fit = chain.Select(e => e.Elements().FirstOrDefault(c => c.Name.LocalName.EndsWith("utofit") || c.Name.LocalName == "spAutoFit")).FirstOrDefault(c => c != null);
			if (fit != null && fit.Name.LocalName == "normAutofit") {
				b.FontScale = (fit.Int("fontScale") ?? 100000) / 100000f;
				b.LnSpcReduction = (fit.Int("lnSpcReduction") ?? 0) / 100000f;
			}
			var warp = chain.Count > 0 ? chain[0].El(Ns.A + "prstTxWarp") : null;
			b.Warp = warp != null && warp.Str("prst") != "textNoShape";
			for (int i = 0; i < 5; i++) {
				var levels = styles.Levels(i + 1).ToList();
				b.RulerMarL[i] = levels.Select(e => e.Pt("marL")).FirstOrDefault(v => v != null) ?? 0;
				b.RulerIndent[i] = levels.Select(e => e.Pt("indent")).FirstOrDefault(v => v != null) ?? 0;
			}
			return b;
		}

		private static ParaProps ResolvePara(XElement pPr, List<XElement> levels, int level, TextStyleChain styles) {
			var all = new List<XElement>();
			if (pPr != null)
				all.Add(pPr);
			all.AddRange(levels);
			string Attr(string name) => all.Select(e => e.Str(name)).FirstOrDefault(v => v != null);
			XElement Child(params string[] names) => all.Select(e => e.Elements().FirstOrDefault(c => names.Contains(c.Name.LocalName))).FirstOrDefault(c => c != null);
			var theme = styles.Context.Theme;
			var pp = new ParaProps { Level = level, Align = Attr("algn") ?? "l" };
			pp.MarL = (Attr("marL") is string m ? long.Parse(m, CultureInfo.InvariantCulture) : 0) / X.EmuPerPoint;
			pp.Indent = (Attr("indent") is string ind ? long.Parse(ind, CultureInfo.InvariantCulture) : 0) / X.EmuPerPoint;
			void Spacing(string name, out float? pts, out float? pct) {
				var sp = Child(name);
				pts = sp.El(Ns.A + "spcPts").Int("val") / 100f;
				pct = sp.El(Ns.A + "spcPct").Int("val") / 100000f;
			}
			Spacing("spcBef", out pp.SpcBefPts, out pp.SpcBefPct);
			Spacing("spcAft", out pp.SpcAftPts, out pp.SpcAftPct);
			Spacing("lnSpc", out pp.LnSpcPts, out pp.LnSpcPct);
			var kind = Child("buNone", "buAutoNum", "buChar", "buBlip");
			switch (kind?.Name.LocalName) {
				case "buChar":
					pp.BulletType = PpBulletType.ppBulletUnnumbered;
					pp.BulletChar = (kind.Str("char") ?? "\u2022")[0];
					break;
				case "buAutoNum":
					pp.BulletType = PpBulletType.ppBulletNumbered;
					pp.AutoNum = kind.Str("type") ?? "arabicPeriod";
					pp.StartAt = kind.Int("startAt") ?? 1;
					break;
				case "buBlip":
					pp.BulletType = PpBulletType.ppBulletPicture;
					var blip = kind.El(Ns.A + "blip");
					pp.BulletPicture = styles.Context.Blob(blip, Ns.R + "embed");
					break;
			}
			var font = Child("buFont", "buFontTx");
			if (font?.Name.LocalName == "buFont")
				pp.BulletFont = theme.Font(font.Str("typeface"));
			var size = Child("buSzPct", "buSzPts", "buSzTx");
			if (size?.Name.LocalName == "buSzPct")
				pp.BulletRelSize = (size.Int("val") ?? 100000) / 100000f;
			var clr = Child("buClr", "buClrTx");
			if (clr?.Name.LocalName == "buClr")
				pp.BulletColor = theme.Resolve(clr);
			return pp;
		}

		private static CharProps ResolveChar(XElement rPr, List<XElement> levels, TextStyleChain styles) {
			var theme = styles.Context.Theme;
			// The run's own properties, then the default run properties of each level style; the style's
			// a:fontRef sits after the shape's own list style.
			var defs = levels.Select(l => l.El(Ns.A + "defRPr")).Where(d => d != null).ToList();
			int own = 0;
			foreach (var l in levels)
				if (styles.OwnCount > 0 && l.Parent == styles.Lists[0] && l.El(Ns.A + "defRPr") != null)
					own++;
			var all = new List<XElement>();
			if (rPr != null)
				all.Add(rPr);
			all.AddRange(defs.Take(own));
			int fontRefAt = all.Count;
			all.AddRange(defs.Skip(own));
			string Attr(string name) => all.Select(e => e.Str(name)).FirstOrDefault(v => v != null);
			XElement Child(string name, bool fill) {
				for (int i = 0; i < all.Count; i++) {
					if (i == fontRefAt && styles.FontRef != null && (fill ? styles.FontRef.HasElements : name == "latin"))
						return styles.FontRef;
					var c = fill ? all[i].Elements().FirstOrDefault(e => e.Name.LocalName.EndsWith("Fill")) : all[i].El(Ns.A + name);
					if (c != null)
						return c;
				}
				if (all.Count == fontRefAt && styles.FontRef != null && (fill ? styles.FontRef.HasElements : name == "latin"))
					return styles.FontRef;
				return null;
			}
			var cp = new CharProps();
			cp.Size = (Attr("sz") is string sz ? int.Parse(sz, CultureInfo.InvariantCulture) : 1800) / 100f;
			cp.Bold = Attr("b") is string b && (b == "1" || b == "true");
			cp.Italic = Attr("i") is string it && (it == "1" || it == "true");
			cp.Underline = Attr("u") is string u && u != "none";
			cp.Baseline = (Attr("baseline") is string bl ? int.Parse(bl, CultureInfo.InvariantCulture) : 0) / 100000f;
			var latin = Child("latin", false);
			cp.Latin = latin == styles.FontRef && latin != null ? (latin.Str("idx") == "major" ? theme.MajorLatin : theme.MinorLatin) : theme.Font(latin.Str("typeface") ?? "+mn-lt");
			cp.Ea = theme.Font(Child("ea", false).Str("typeface") ?? "+mn-ea");
			cp.Cs = theme.Font(Child("cs", false).Str("typeface") ?? "+mn-cs");
			var fill = Child(null, true);
			if (fill == styles.FontRef && fill != null)
				cp.Color = theme.Resolve(fill) ?? theme.Scheme("tx1");
			else if (fill?.Name.LocalName == "solidFill")
				cp.Color = theme.Resolve(fill) ?? theme.Scheme("tx1");
			else if (fill?.Name.LocalName == "gradFill")
				cp.Color = theme.Resolve(fill.Descendants(Ns.A + "gs").FirstOrDefault()) ?? theme.Scheme("tx1");
			else if (fill?.Name.LocalName == "noFill")
				cp.Color = Color.Transparent;
			else
				cp.Color = theme.Scheme("tx1");
			string lang = Attr("lang");
			if (lang != null)
				try {
					cp.Lang = CultureInfo.GetCultureInfo(lang).LCID;
				} catch (ArgumentException) {
				}
			var link = rPr.El(Ns.A + "hlinkClick");
			if (link != null) {
				string action = link.Str("action") ?? "";
				var rel = styles.Context.Rel((string)link.Attribute(Ns.R + "id"));
				if (action.Contains("jump=nextslide"))
					cp.Action = PpActionType.ppActionNextSlide;
				else if (action.Contains("jump=previousslide"))
					cp.Action = PpActionType.ppActionPreviousSlide;
				else if (action.Contains("jump=firstslide"))
					cp.Action = PpActionType.ppActionFirstSlide;
				else if (action.Contains("jump=lastslide"))
					cp.Action = PpActionType.ppActionLastSlide;
				else if (action.Contains("jump=endshow"))
					cp.Action = PpActionType.ppActionEndShow;
				else if (rel != null) {
					cp.Action = PpActionType.ppActionHyperlink;
					cp.Link = rel.Target;
				}
			}
			return cp;
		}
	}
}
