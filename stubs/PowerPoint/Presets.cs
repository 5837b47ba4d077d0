// Stand-in for PowerPoint: DrawingML preset geometries (a:prstGeom prst) as Office autoshape types, their
// default adjustment values, and outlines for drawing the common ones (others are drawn as rectangles).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace PowerPointStandIn {
	using Microsoft.Office.Core;

	internal static class Presets {
		private static readonly Dictionary<string, MsoAutoShapeType> types = new Dictionary<string, MsoAutoShapeType>();
		private static readonly Dictionary<MsoAutoShapeType, string> names = new Dictionary<MsoAutoShapeType, string>();

		// prst names in the order of MsoAutoShapeType values from 1; "" where Office has no DrawingML preset.
		private const string Table =
			"rect parallelogram trapezoid diamond roundRect octagon triangle rtTriangle ellipse hexagon plus pentagon can cube bevel foldedCorner " +
			"smileyFace donut noSmoking blockArc heart lightningBolt sun moon arc bracketPair bracePair plaque leftBracket rightBracket leftBrace rightBrace " +
			"rightArrow leftArrow upArrow downArrow leftRightArrow upDownArrow quadArrow leftRightUpArrow bentArrow uturnArrow leftUpArrow bentUpArrow " +
			"curvedRightArrow curvedLeftArrow curvedUpArrow curvedDownArrow stripedRightArrow notchedRightArrow homePlate chevron rightArrowCallout " +
			"leftArrowCallout upArrowCallout downArrowCallout leftRightArrowCallout upDownArrowCallout quadArrowCallout circularArrow flowChartProcess " +
			"flowChartAlternateProcess flowChartDecision flowChartInputOutput flowChartPredefinedProcess flowChartInternalStorage flowChartDocument " +
			"flowChartMultidocument flowChartTerminator flowChartPreparation flowChartManualInput flowChartManualOperation flowChartConnector " +
			"flowChartOffpageConnector flowChartPunchedCard flowChartPunchedTape flowChartSummingJunction flowChartOr flowChartCollate flowChartSort " +
			"flowChartExtract flowChartMerge flowChartOnlineStorage flowChartDelay flowChartMagneticTape flowChartMagneticDisk flowChartMagneticDrum " +
			"flowChartDisplay irregularSeal1 irregularSeal2 star4 star5 star8 star16 star24 star32 ribbon2 ribbon ellipseRibbon2 ellipseRibbon " +
			"verticalScroll horizontalScroll wave doubleWave wedgeRectCallout wedgeRoundRectCallout wedgeEllipseCallout cloudCallout borderCallout1 " +
			"borderCallout2 borderCallout3 - accentCallout1 accentCallout2 accentCallout3 - callout1 callout2 callout3 - accentBorderCallout1 " +
			"accentBorderCallout2 accentBorderCallout3 - actionButtonBlank actionButtonHome actionButtonHelp actionButtonInformation " +
			"actionButtonBackPrevious actionButtonForwardNext actionButtonBeginning actionButtonEnd actionButtonReturn actionButtonDocument " +
			"actionButtonSound actionButtonMovie - - flowChartOfflineStorage leftRightRibbon diagStripe pie nonIsoscelesTrapezoid decagon heptagon " +
			"dodecagon star6 star7 star10 star12 round1Rect round2SameRect round2DiagRect snipRoundRect snip1Rect snip2SameRect snip2DiagRect frame " +
			"halfFrame teardrop chord corner mathPlus mathMinus mathMultiply mathDivide mathEqual mathNotEqual cornerTabs squareTabs plaqueTabs chartX " +
			"chartStar chartPlus lineInv gear6 gear9 funnel pieWedge leftCircularArrow leftRightCircularArrow swooshArrow cloud";

		// Default adjustments (a:avLst of presetShapeDefinitions), in 1/100000.
		private static readonly Dictionary<string, int[]> defaults = new Dictionary<string, int[]> {
			{ "roundRect", new[] { 16667 } }, { "triangle", new[] { 50000 } }, { "parallelogram", new[] { 25000 } }, { "trapezoid", new[] { 25000 } },
			{ "hexagon", new[] { 25000, 115470 } }, { "octagon", new[] { 29289 } }, { "plus", new[] { 25000 } }, { "can", new[] { 25000 } },
			{ "cube", new[] { 25000 } }, { "homePlate", new[] { 50000 } }, { "chevron", new[] { 50000 } },
			{ "rightArrow", new[] { 50000, 50000 } }, { "leftArrow", new[] { 50000, 50000 } }, { "upArrow", new[] { 50000, 50000 } }, { "downArrow", new[] { 50000, 50000 } },
			{ "wave", new[] { 12500, 0 } }, { "doubleWave", new[] { 6250, 0 } },
			{ "wedgeRectCallout", new[] { -20833, 62500 } }, { "wedgeRoundRectCallout", new[] { -20833, 62500, 16667 } },
			{ "wedgeEllipseCallout", new[] { -20833, 62500 } }, { "cloudCallout", new[] { -20833, 62500 } },
			{ "borderCallout1", new[] { 18750, -8333, 112500, -38333 } }, { "borderCallout2", new[] { 18750, -8333, 18750, -16667, 112500, -46667 } },
			{ "borderCallout3", new[] { 18750, -8333, 18750, -16667, 100000, -16667, 112963, -8333 } },
			{ "callout1", new[] { 18750, -8333, 112500, -38333 } }, { "accentCallout1", new[] { 18750, -8333, 112500, -38333 } },
			{ "accentBorderCallout1", new[] { 18750, -8333, 112500, -38333 } }, { "star5", new[] { 19098, 105146, 110557 } }
		};

		static Presets() {
			var list = Table.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
			for (int i = 0; i < list.Length; i++) {
				if (list[i] == "-")
					continue;
				types[list[i]] = (MsoAutoShapeType)(i + 1);
				names[(MsoAutoShapeType)(i + 1)] = list[i];
			}
			types["line"] = MsoAutoShapeType.msoShapeMixed;
		}

		/// <summary>Autoshape type of a preset geometry (rectangle for presets Office has no type for).</summary>
		internal static MsoAutoShapeType Type(string prst) => prst != null && types.TryGetValue(prst, out var t) ? t : MsoAutoShapeType.msoShapeRectangle;

		internal static string Name(MsoAutoShapeType type) => names.TryGetValue(type, out var n) ? n : null;

		/// <summary>Default value of adjustment index (1-based) as a fraction; 0 when the preset has none.</summary>
		internal static float DefaultAdjust(string prst, int index) =>
			prst != null && defaults.TryGetValue(prst, out var v) && index >= 1 && index <= v.Length ? v[index - 1] / 100000f : 0f;

		/// <summary>
		/// Outline of a preset in a w × h box at the origin; adj(i) gives adjustment i as a fraction. Presets
		/// not drawn here come out as rectangles. Open (line) presets return null: they are drawn as a line.
		/// </summary>
		internal static GraphicsPath Path(string prst, float w, float h, Func<int, float> adj) {
			var p = new GraphicsPath();
			float m = Math.Min(w, h);
			switch (prst) {
				case "line":
				case "straightConnector1":
				case "bentConnector2":
				case "bentConnector3":
				case "curvedConnector3":
					return null;
				case "ellipse":
				case "flowChartConnector":
					p.AddEllipse(0, 0, w, h);
					break;
				case "roundRect":
				case "flowChartAlternateProcess":
				case "wedgeRoundRectCallout": {
					float r = Math.Max(0.01f, Math.Min(m / 2, adj(prst == "wedgeRoundRectCallout" ? 3 : 1) * m));
					p.AddArc(0, 0, 2 * r, 2 * r, 180, 90);
					p.AddArc(w - 2 * r, 0, 2 * r, 2 * r, 270, 90);
					p.AddArc(w - 2 * r, h - 2 * r, 2 * r, 2 * r, 0, 90);
					p.AddArc(0, h - 2 * r, 2 * r, 2 * r, 90, 90);
					p.CloseFigure();
					break;
				}
				case "triangle":
					p.AddPolygon(new[] { new PointF(w * adj(1), 0), new PointF(w, h), new PointF(0, h) });
					break;
				case "rtTriangle":
					p.AddPolygon(new[] { new PointF(0, 0), new PointF(w, h), new PointF(0, h) });
					break;
				case "diamond":
				case "flowChartDecision":
					p.AddPolygon(new[] { new PointF(w / 2, 0), new PointF(w, h / 2), new PointF(w / 2, h), new PointF(0, h / 2) });
					break;
				case "parallelogram":
				case "flowChartInputOutput": {
					float o = adj(1) * m;
					p.AddPolygon(new[] { new PointF(o, 0), new PointF(w, 0), new PointF(w - o, h), new PointF(0, h) });
					break;
				}
				case "trapezoid": {
					float o = adj(1) * m;
					p.AddPolygon(new[] { new PointF(o, 0), new PointF(w - o, 0), new PointF(w, h), new PointF(0, h) });
					break;
				}
				case "hexagon": {
					float o = adj(1) * m;
					p.AddPolygon(new[] { new PointF(o, 0), new PointF(w - o, 0), new PointF(w, h / 2), new PointF(w - o, h), new PointF(o, h), new PointF(0, h / 2) });
					break;
				}
				case "octagon": {
					float o = adj(1) * m;
					p.AddPolygon(new[] { new PointF(o, 0), new PointF(w - o, 0), new PointF(w, o), new PointF(w, h - o), new PointF(w - o, h), new PointF(o, h), new PointF(0, h - o), new PointF(0, o) });
					break;
				}
				case "pentagon":
					p.AddPolygon(Star(w, h, 5, 1f));
					break;
				case "star5":
					p.AddPolygon(Star(w, h, 5, 0.382f));
					break;
				case "homePlate": {
					float o = adj(1) * m;
					p.AddPolygon(new[] { new PointF(0, 0), new PointF(w - o, 0), new PointF(w, h / 2), new PointF(w - o, h), new PointF(0, h) });
					break;
				}
				case "chevron": {
					float o = adj(1) * m;
					p.AddPolygon(new[] { new PointF(0, 0), new PointF(w - o, 0), new PointF(w, h / 2), new PointF(w - o, h), new PointF(0, h), new PointF(o, h / 2) });
					break;
				}
				case "plus": {
					float o = adj(1) * m;
					p.AddPolygon(new[] { new PointF(o, 0), new PointF(w - o, 0), new PointF(w - o, o), new PointF(w, o), new PointF(w, h - o), new PointF(w - o, h - o),
						new PointF(w - o, h), new PointF(o, h), new PointF(o, h - o), new PointF(0, h - o), new PointF(0, o), new PointF(o, o) });
					break;
				}
				case "rightArrow":
				case "leftArrow": {
					float t = h * adj(1) / 2, head = m * adj(2);
					var pts = new[] { new PointF(0, h / 2 - t), new PointF(w - head, h / 2 - t), new PointF(w - head, 0), new PointF(w, h / 2),
						new PointF(w - head, h), new PointF(w - head, h / 2 + t), new PointF(0, h / 2 + t) };
					if (prst == "leftArrow")
						for (int i = 0; i < pts.Length; i++)
							pts[i].X = w - pts[i].X;
					p.AddPolygon(pts);
					break;
				}
				case "upArrow":
				case "downArrow": {
					float t = w * adj(1) / 2, head = m * adj(2);
					var pts = new[] { new PointF(w / 2 - t, h), new PointF(w / 2 - t, head), new PointF(0, head), new PointF(w / 2, 0),
						new PointF(w, head), new PointF(w / 2 + t, head), new PointF(w / 2 + t, h) };
					if (prst == "downArrow")
						for (int i = 0; i < pts.Length; i++)
							pts[i].Y = h - pts[i].Y;
					p.AddPolygon(pts);
					break;
				}
				case "wedgeRectCallout":
				case "wedgeEllipseCallout":
				case "cloudCallout": {
					var tip = new PointF(w / 2 + adj(1) * w, h / 2 + adj(2) * h);
					if (prst == "wedgeRectCallout")
						p.AddRectangle(new RectangleF(0, 0, w, h));
					else
						p.AddEllipse(0, 0, w, h);
					p.AddPolygon(new[] { new PointF(w / 2 - w / 12, h / 2), tip, new PointF(w / 2 + w / 12, h / 2) });
					p.FillMode = FillMode.Winding;
					break;
				}
				default:
					p.AddRectangle(new RectangleF(0, 0, w, h));
					break;
			}
			return p;
		}

		private static PointF[] Star(float w, float h, int points, float inner) {
			var list = new List<PointF>();
			int n = inner >= 1 ? points : points * 2;
			for (int i = 0; i < n; i++) {
				double a = -Math.PI / 2 + i * 2 * Math.PI / n;
				float r = inner >= 1 || i % 2 == 0 ? 1 : inner;
				list.Add(new PointF((float)(w / 2 + w / 2 * r * Math.Cos(a)), (float)(h / 2 + h / 2 * r * Math.Sin(a))));
			}
			return list.ToArray();
		}
	}
}
