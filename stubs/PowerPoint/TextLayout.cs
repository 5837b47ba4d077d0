// Stand-in for PowerPoint: lays a shape's text out in lines (word wrap inside the text frame's width,
// "\v" and "\r" breaks, indents, alignment, line and paragraph spacing, vertical anchor) with System.Drawing
// font metrics, at 1 pixel per point. The lines give TextRange.Lines and the Bound* values, and the
// renderer draws from them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

namespace PowerPointStandIn {

	/// <summary>
	/// One laid-out line: characters [Start, End) of the text (End includes the "\v" or "\r" that ends it),
	/// its box relative to the text area, and the x offset of each character boundary from Left.
	/// </summary>
	internal sealed class TextLine {
		internal int Start, End;
		internal float Top, Height, Left, Ascent, Descent;
		internal float[] X;

		/// <summary>Bullet drawn before the first line of a paragraph (null: none), at BulletX from the text area's left.</summary>
		internal string Bullet;
		internal float BulletX;
		internal CharProps BulletProps;
	}

	/// <summary>The lines of a text body inside a frame of given size; AreaLeft/AreaTop place the text area in the shape.</summary>
	internal sealed class TextLayout {
		private static readonly Bitmap measureBitmap = new Bitmap(1, 1);
		private static readonly Graphics measure = Graphics.FromImage(measureBitmap);
		private static readonly Dictionary<string, Font> fonts = new Dictionary<string, Font>();
		private static readonly object gate = new object();

		internal readonly List<TextLine> Lines = new List<TextLine>();
		internal float AreaLeft, AreaTop;

		/// <summary>A font for drawing and measuring at size points (= pixels), cached.</summary>
		internal static Font FontFor(CharProps c, float scale) {
			float size = Math.Max(1f, c.Size * scale);
			var style = (c.Bold ? FontStyle.Bold : 0) | (c.Italic ? FontStyle.Italic : 0) | (c.Underline ? FontStyle.Underline : 0);
			string name = string.IsNullOrEmpty(c.Latin) ? "Arial" : c.Latin;
			string key = name + "|" + size + "|" + (int)style;
			lock (gate) {
				if (!fonts.TryGetValue(key, out var f)) {
					try {
						f = new Font(name, size, style, GraphicsUnit.Pixel);
					} catch (ArgumentException) {
						f = new Font(FontFamily.GenericSansSerif, size, style, GraphicsUnit.Pixel);
					}
					fonts[key] = f;
				}
				return f;
			}
		}

		private static float Measure(string s, Font f) {
			if (s.Length == 0)
				return 0;
			lock (gate) {
				var fmt = new StringFormat(StringFormat.GenericTypographic);
				fmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
				return measure.MeasureString(s.Replace("\t", "    "), f, PointF.Empty, fmt).Width;
			}
		}

		/// <summary>Ascent and descent of a font in pixels.</summary>
		internal static void Metrics(Font f, out float ascent, out float descent) {
			var fam = f.FontFamily;
			float em = fam.GetEmHeight(f.Style);
			ascent = f.Size * fam.GetCellAscent(f.Style) / em;
			descent = f.Size * fam.GetCellDescent(f.Style) / em;
		}

		/// <summary>Lays out body inside a frame of width × height points.</summary>
		internal static TextLayout Build(TextBody body, float width, float height) {
			var b = body.Body;
			var layout = new TextLayout { AreaLeft = b.LIns, AreaTop = b.TIns };
			float areaW = Math.Max(0, width - b.LIns - b.RIns), areaH = Math.Max(0, height - b.TIns - b.BIns);
			string text = body.Text.ToString();
			// Character advances, measured per run so that kerning inside a run is kept.
			var adv = new float[text.Length];
			int i = 0;
			while (i < text.Length) {
				int j = i;
				while (j < text.Length && body.Chars[j].Equals(body.Chars[i]) && text[j] != '\r' && text[j] != '\v')
					j++;
				if (j == i) {
					adv[i] = 0;
					i++;
					continue;
				}
				var f = FontFor(body.Chars[i], b.FontScale);
				float prev = 0;
				for (int k = i; k < j; k++) {
					float w = Measure(text.Substring(i, k - i + 1), f);
					adv[k] = Math.Max(0, w - prev);
					prev = w;
				}
				i = j;
			}
			float y = 0;
			var spans = body.ParagraphSpans();
			var numbers = new int[10];
			for (int p = 0; p < spans.Count; p++) {
				int ps = spans[p][0], pe = spans[p][1];
				var pp = body.ParaAt(ps < text.Length ? ps : Math.Max(0, text.Length - 1));
				if (ps >= text.Length && p > 0)
					pp = body.EndPara;
				float firstSize = body.CharAt(ps).Size * b.FontScale;
				if (p > 0)
					y += pp.SpcBefPts ?? (pp.SpcBefPct ?? 0) * firstSize * 1.2f;
				int lineStart = ps;
				bool firstLine = true;
				bool hasText = pe > ps && text[ps] != '\r';
				string bullet = null;
				int level = Math.Max(1, Math.Min(9, pp.Level));
				for (int l = level + 1; l < numbers.Length; l++)
					numbers[l] = 0;
				if (pp.BulletType == Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered && hasText)
					bullet = Numbering(pp.AutoNum, pp.StartAt + numbers[level]++);
				else {
					numbers[level] = 0;
					if (pp.BulletType == Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletUnnumbered && hasText)
						bullet = ((char)pp.BulletChar).ToString();
				}
				while (true) {
					// With a bullet the first line's text starts at the left margin and the bullet hangs at
					// margin + indent; without one the first line starts at margin + indent.
					float x0 = pp.MarL + (firstLine && bullet == null ? pp.Indent : 0);
					float avail = b.Wrap ? areaW - x0 : float.MaxValue;
					int end = lineStart, lastBreak = -1;
					float x = 0;
					while (end < pe) {
						char c = text[end];
						if (c == '\r' || c == '\v') {
							end++;
							break;
						}
						if (x + adv[end] > avail && end > lineStart && c != ' ') {
							if (lastBreak > lineStart)
								end = lastBreak;
							break;
						}
						x += adv[end];
						end++;
						if (c == ' ' || c == '\t')
							lastBreak = end;
					}
					var line = new TextLine { Start = lineStart, End = end, X = new float[end - lineStart + 1] };
					if (firstLine && bullet != null) {
						var cp0 = body.CharAt(ps);
						line.Bullet = bullet;
						line.BulletX = pp.MarL + pp.Indent;
						line.BulletProps = cp0.Copy();
						line.BulletProps.Size = cp0.Size * pp.BulletRelSize;
						line.BulletProps.Latin = pp.BulletFont ?? cp0.Latin;
						line.BulletProps.Color = pp.BulletColor ?? cp0.Color;
						line.BulletProps.Underline = false;
					}
					float maxSize = 0, asc = 0, desc = 0, acc = 0;
					for (int k = lineStart; k < end; k++) {
						line.X[k - lineStart] = acc;
						acc += adv[k];
					}
					line.X[end - lineStart] = acc;
					for (int k = lineStart; k < Math.Max(end, lineStart + 1); k++) {
						var cp = k < end ? body.CharAt(k) : (ps >= text.Length ? body.EndChar : body.CharAt(k));
						if (k < end && (text[k] == '\r' || text[k] == '\v') && end - lineStart > 1)
							continue;
						maxSize = Math.Max(maxSize, cp.Size * b.FontScale);
						Metrics(FontFor(cp, b.FontScale), out float a, out float d);
						asc = Math.Max(asc, a);
						desc = Math.Max(desc, d);
					}
					float factor = (pp.LnSpcPct ?? 1f) * (1 - b.LnSpcReduction);
					line.Height = pp.LnSpcPts ?? maxSize * 1.2f * factor;
					line.Ascent = asc;
					line.Descent = desc;
					line.Top = y;
					// Width without trailing blanks and the break character, for alignment.
					int last = end;
					while (last > lineStart && char.IsWhiteSpace(text[last - 1]))
						last--;
					float used = line.X[last - lineStart];
					switch (pp.Align) {
						case "ctr": line.Left = x0 + (areaW - x0 - used) / 2; break;
						case "r": line.Left = areaW - used; break;
						default: line.Left = x0; break;
					}
					layout.Lines.Add(line);
					y += line.Height;
					firstLine = false;
					lineStart = end;
					if (end >= pe)
						break;
				}
				y += pp.SpcAftPts ?? (pp.SpcAftPct ?? 0) * firstSize * 1.2f;
			}
			switch (b.Anchor) {
				case "ctr": layout.AreaTop += (areaH - y) / 2; break;
				case "b": layout.AreaTop += areaH - y; break;
			}
			return layout;
		}

		/// <summary>
		/// Label of number n in an a:buAutoNum scheme (arabic, alpha and roman schemes with period,
		/// right parenthesis, both parentheses or plain; other schemes as arabic with a period).
		/// </summary>
		internal static string Numbering(string scheme, int n) {
			scheme = scheme ?? "arabicPeriod";
			string label;
			if (scheme.StartsWith("alpha")) {
				label = "";
				for (int v = Math.Max(1, n); v > 0; v = (v - 1) / 26)
					label = (char)('a' + (v - 1) % 26) + label;
			} else if (scheme.StartsWith("roman")) {
				label = "";
				int v = Math.Max(1, n);
				int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
				string[] digits = { "m", "cm", "d", "cd", "c", "xc", "l", "xl", "x", "ix", "v", "iv", "i" };
				for (int i = 0; i < values.Length; i++)
					for (; v >= values[i]; v -= values[i])
						label += digits[i];
			} else
				label = n.ToString(System.Globalization.CultureInfo.InvariantCulture);
			if (scheme.Contains("Uc"))
				label = label.ToUpperInvariant();
			if (scheme.EndsWith("ParenBoth"))
				return "(" + label + ")";
			if (scheme.EndsWith("ParenR"))
				return label + ")";
			if (scheme.EndsWith("Plain"))
				return label;
			return label + ".";
		}

		/// <summary>
		/// Box of characters [start, end) relative to the shape's top-left (the union over the lines it
		/// covers); an empty span gives a zero-width box at its position.
		/// </summary>
		internal RectangleF Bounds(int start, int end) {
			RectangleF? box = null;
			foreach (var l in Lines) {
				bool hit = end > start ? l.Start < end && l.End > start : l.Start <= start && start <= l.End;
				if (!hit)
					continue;
				int a = Math.Max(start, l.Start), b = Math.Min(end, l.End);
				if (b < a)
					b = a;
				var r = new RectangleF(AreaLeft + l.Left + l.X[a - l.Start], AreaTop + l.Top, l.X[b - l.Start] - l.X[a - l.Start], l.Height);
				box = box.HasValue ? RectangleF.Union(box.Value, r) : r;
				if (end <= start)
					break;
			}
			return box ?? new RectangleF(AreaLeft, AreaTop, 0, 0);
		}
	}
}
