// Stand-in for PowerPoint: the theme of a slide master (colour scheme, font scheme, line widths) and the
// colour map that turns scheme colour names (tx1, bg1, accent2, ...) into colours, read from the package.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace PowerPointStandIn {

	/// <summary>
	/// Colours, fonts and style matrix of a theme part, plus the colour map of the master that uses it.
	/// </summary>
	internal sealed class Theme {
		private readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
		private readonly Dictionary<string, string> colorMap = new Dictionary<string, string>();
		private readonly List<float> lineWidths = new List<float>();
		private readonly List<XElement> fillStyles = new List<XElement>();
		private readonly List<bool> effectShadows = new List<bool>();

		internal string MajorLatin = "Calibri", MinorLatin = "Calibri", MajorEa = "", MinorEa = "", MajorCs = "", MinorCs = "";

		/// <summary>
		/// Reads the theme part and the master's p:clrMap (null: identity map). A package without a theme
		/// part gets the colours of PowerPoint's default "Office" theme, as PowerPoint itself applies it.
		/// </summary>
		internal Theme(XElement theme, XElement clrMap) {
			string[] office = { "dk1", "000000", "lt1", "FFFFFF", "dk2", "1F497D", "lt2", "EEECE1", "accent1", "4F81BD", "accent2", "C0504D",
				"accent3", "9BBB59", "accent4", "8064A2", "accent5", "4BACC6", "accent6", "F79646", "hlink", "0000FF", "folHlink", "800080" };
			for (int i = 0; i < office.Length; i += 2)
				colors[office[i]] = ParseHex(office[i + 1], Color.Black);
			var elems = theme.El(Ns.A + "themeElements");
			var scheme = elems.El(Ns.A + "clrScheme");
			if (scheme != null)
				foreach (var c in scheme.Elements()) {
					var v = c.Elements().FirstOrDefault();
					string hex = v?.Name.LocalName == "sysClr" ? v.Str("lastClr") : v.Str("val");
					colors[c.Name.LocalName] = ParseHex(hex, Color.Black);
				}
			var fonts = elems.El(Ns.A + "fontScheme");
			if (fonts != null) {
				MajorLatin = fonts.El(Ns.A + "majorFont").El(Ns.A + "latin").Str("typeface") ?? MajorLatin;
				MinorLatin = fonts.El(Ns.A + "minorFont").El(Ns.A + "latin").Str("typeface") ?? MinorLatin;
				MajorEa = fonts.El(Ns.A + "majorFont").El(Ns.A + "ea").Str("typeface") ?? "";
				MinorEa = fonts.El(Ns.A + "minorFont").El(Ns.A + "ea").Str("typeface") ?? "";
				MajorCs = fonts.El(Ns.A + "majorFont").El(Ns.A + "cs").Str("typeface") ?? "";
				MinorCs = fonts.El(Ns.A + "minorFont").El(Ns.A + "cs").Str("typeface") ?? "";
			}
			var fmt = elems.El(Ns.A + "fmtScheme");
			foreach (var ln in fmt.El(Ns.A + "lnStyleLst")?.Elements(Ns.A + "ln") ?? Enumerable.Empty<XElement>())
				lineWidths.Add(ln.Pt("w") ?? 0.75f);
			foreach (var f in fmt.El(Ns.A + "fillStyleLst")?.Elements() ?? Enumerable.Empty<XElement>())
				fillStyles.Add(f);
			foreach (var ef in fmt.El(Ns.A + "effectStyleLst")?.Elements(Ns.A + "effectStyle") ?? Enumerable.Empty<XElement>())
				effectShadows.Add(ef.Descendants(Ns.A + "outerShdw").Any());
			foreach (var name in new[] { "bg1", "tx1", "bg2", "tx2", "accent1", "accent2", "accent3", "accent4", "accent5", "accent6", "hlink", "folHlink" })
				colorMap[name] = clrMap?.Str(name) ?? name;
		}

		/// <summary>Width in points of the theme line style idx (1-based, from a:lnRef).</summary>
		internal float LineWidth(int idx) => idx >= 1 && idx <= lineWidths.Count ? lineWidths[idx - 1] : 0.75f;

		/// <summary>Whether the theme effect style idx (1-based, from a:effectRef) casts an outer shadow.</summary>
		internal bool EffectShadow(int idx) => idx >= 1 && idx <= effectShadows.Count && effectShadows[idx - 1];

		/// <summary>The theme fill style idx (1-based, from a:fillRef), e.g. a:solidFill with a:schemeClr phClr.</summary>
		internal XElement FillStyle(int idx) => idx >= 1 && idx <= fillStyles.Count ? fillStyles[idx - 1] : null;

		/// <summary>A scheme colour by name: map names (tx1, bg1...) go through the colour map first.</summary>
		internal Color Scheme(string name) {
			if (name != null && colorMap.TryGetValue(name, out var mapped))
				name = mapped;
			switch (name) {
				case "dark1": name = "dk1"; break;
				case "light1": name = "lt1"; break;
				case "dark2": name = "dk2"; break;
				case "light2": name = "lt2"; break;
			}
			return name != null && colors.TryGetValue(name, out var c) ? c : Color.Black;
		}

		/// <summary>Theme font for a "+mn-lt" style reference; other names pass through.</summary>
		internal string Font(string typeface) {
			switch (typeface) {
				case "+mj-lt": return MajorLatin;
				case "+mn-lt": return MinorLatin;
				case "+mj-ea": return MajorEa;
				case "+mn-ea": return MinorEa;
				case "+mj-cs": return MajorCs;
				case "+mn-cs": return MinorCs;
				default: return typeface;
			}
		}

		/// <summary>
		/// The colour of an element that holds a colour choice (a:srgbClr, a:schemeClr, a:sysClr, a:prstClr,
		/// a:scrgbClr, a:hslClr) with its modifiers; phClr stands for the placeholder colour given. Null when
		/// the element holds no colour.
		/// </summary>
		internal Color? Resolve(XElement holder, Color? phClr = null) {
			if (holder == null)
				return null;
			foreach (var c in holder.Elements()) {
				Color baseColor;
				switch (c.Name.LocalName) {
					case "srgbClr": baseColor = ParseHex(c.Str("val"), Color.Black); break;
					case "sysClr": baseColor = ParseHex(c.Str("lastClr"), c.Str("val") == "window" ? Color.White : Color.Black); break;
					case "schemeClr": baseColor = c.Str("val") == "phClr" ? (phClr ?? Color.Black) : Scheme(c.Str("val")); break;
					case "prstClr": baseColor = Color.FromName(c.Str("val") ?? "Black"); break;
					case "scrgbClr":
						baseColor = Color.FromArgb(Lin(c.Int("r")), Lin(c.Int("g")), Lin(c.Int("b")));
						break;
					case "hslClr":
						baseColor = FromHsl((c.Int("hue") ?? 0) / 60000.0, (c.Int("sat") ?? 0) / 100000.0, (c.Int("lum") ?? 0) / 100000.0, 255);
						break;
					default: continue;
				}
				return Modify(baseColor, c);
			}
			return null;
		}

		private static int Lin(int? v) => Math.Max(0, Math.Min(255, (int)Math.Round(Math.Pow((v ?? 0) / 100000.0, 1 / 2.2) * 255)));

		/// <summary>Applies the modifiers lumMod, lumOff, tint, shade, alpha of a colour element.</summary>
		private static Color Modify(Color c, XElement clr) {
			double h = c.GetHue(), s = c.GetSaturation(), l = c.GetBrightness();
			int alpha = 255;
			double r = c.R, g = c.G, b = c.B;
			bool hsl = false;
			foreach (var m in clr.Elements()) {
				double v = (m.Int("val") ?? 0) / 100000.0;
				switch (m.Name.LocalName) {
					case "lumMod": hsl = true; l *= v; break;
					case "lumOff": hsl = true; l += v; break;
					case "satMod": hsl = true; s *= v; break;
					case "alpha": alpha = (int)Math.Round(255 * v); break;
					case "tint":
						r = 255 - (255 - r) * v; g = 255 - (255 - g) * v; b = 255 - (255 - b) * v;
						h = Color.FromArgb(Clamp(r), Clamp(g), Clamp(b)).GetHue();
						s = Color.FromArgb(Clamp(r), Clamp(g), Clamp(b)).GetSaturation();
						l = Color.FromArgb(Clamp(r), Clamp(g), Clamp(b)).GetBrightness();
						break;
					case "shade":
						r *= v; g *= v; b *= v;
						h = Color.FromArgb(Clamp(r), Clamp(g), Clamp(b)).GetHue();
						s = Color.FromArgb(Clamp(r), Clamp(g), Clamp(b)).GetSaturation();
						l = Color.FromArgb(Clamp(r), Clamp(g), Clamp(b)).GetBrightness();
						break;
				}
			}
			if (hsl)
				return FromHsl(h, Math.Min(1, s), Math.Max(0, Math.Min(1, l)), Clamp(alpha));
			return Color.FromArgb(Clamp(alpha), Clamp(r), Clamp(g), Clamp(b));
		}

		private static int Clamp(double v) => Math.Max(0, Math.Min(255, (int)Math.Round(v)));

		private static Color FromHsl(double h, double s, double l, int a) {
			double c = (1 - Math.Abs(2 * l - 1)) * s, x = c * (1 - Math.Abs(h / 60 % 2 - 1)), m = l - c / 2;
			double r, g, b;
			if (h < 60) { r = c; g = x; b = 0; } else if (h < 120) { r = x; g = c; b = 0; } else if (h < 180) { r = 0; g = c; b = x; } else if (h < 240) { r = 0; g = x; b = c; } else if (h < 300) { r = x; g = 0; b = c; } else { r = c; g = 0; b = x; }
			return Color.FromArgb(a, Clamp((r + m) * 255), Clamp((g + m) * 255), Clamp((b + m) * 255));
		}

		internal static Color ParseHex(string hex, Color fallback) {
			if (hex == null || hex.Length != 6 || !int.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out int v))
				return fallback;
			return Color.FromArgb(255, (v >> 16) & 255, (v >> 8) & 255, v & 255);
		}

		/// <summary>A colour as COLORREF, as PowerPoint's RGB properties give it: red + green·256 + blue·65536.</summary>
		internal static int ColorRef(Color c) => c.R | (c.G << 8) | (c.B << 16);
	}
}
