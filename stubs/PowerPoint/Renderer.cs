// Stand-in for PowerPoint: renders Shape.Export and Slide.Export with System.Drawing. A shape is drawn
// with its plain fill and outline on its preset geometry, its picture, its text in its fonts (and tables
// as cells with fills, borders and text); a slide is its background, the master's and layout's own shapes
// and its shapes. Shapes export at 1 pixel per point (PNG keeps the alpha), slides at 96 dpi unless a
// size is given. EMF output is one EMR_ALPHABLEND record carrying the rendered picture.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace PowerPointStandIn {
	using Microsoft.Office.Interop.PowerPoint;

	internal static class Renderer {

		/// <summary>
		/// Writes a picture of the shape. Without a size the picture covers the shape's (rotated) box plus
		/// half its outline at 1 pixel per point; ppScaleXY stretches it to ScaleWidth × ScaleHeight,
		/// ppScaleToFit fits it inside keeping the aspect, the slide-relative modes scale it as the slide
		/// would be scaled to that size.
		/// </summary>
		internal static void ExportShape(PptShape shape, string path, PpShapeFormat filter, int width, int height, PpExportMode mode) {
			var box = OuterBox(shape);
			float sx = 1, sy = 1;
			if (width > 0 || height > 0) {
				var setup = shape.Context?.Presentation.PageSetup;
				switch (mode) {
					case PpExportMode.ppScaleXY:
						sx = width > 0 ? width / box.Width : height / box.Height;
						sy = height > 0 ? height / box.Height : sx;
						break;
					case PpExportMode.ppScaleToFit:
						sx = sy = Math.Min(width > 0 ? width / box.Width : float.MaxValue, height > 0 ? height / box.Height : float.MaxValue);
						break;
					default:
						sx = width > 0 && setup != null ? width / setup.SlideWidth : 1;
						sy = height > 0 && setup != null ? height / setup.SlideHeight : sx;
						break;
				}
			}
			int pw = Math.Max(1, (int)Math.Ceiling(box.Width * sx)), ph = Math.Max(1, (int)Math.Ceiling(box.Height * sy));
			using (var bmp = new Bitmap(pw, ph, PixelFormat.Format32bppArgb)) {
				bmp.SetResolution(72 * sx, 72 * sy);
				using (var g = Graphics.FromImage(bmp)) {
					Prepare(g);
					g.ScaleTransform(sx, sy);
					g.TranslateTransform(-box.X, -box.Y);
					Draw(g, shape);
				}
				switch (filter) {
					case PpShapeFormat.ppShapeFormatPNG: Save(bmp, path, ImageFormat.Png); break;
					case PpShapeFormat.ppShapeFormatJPG: Save(bmp, path, ImageFormat.Jpeg); break;
					case PpShapeFormat.ppShapeFormatBMP: Save(bmp, path, ImageFormat.Bmp); break;
					case PpShapeFormat.ppShapeFormatGIF: Save(bmp, path, ImageFormat.Gif); break;
					case PpShapeFormat.ppShapeFormatEMF: WriteEmf(bmp, path); break;
					default: throw new COMException("Shape.Export : Invalid request. The filter is not supported.", unchecked((int)0x80048240));
				}
			}
		}

		/// <summary>
		/// Writes a picture of the slide in the format FilterName names (PNG, JPG, GIF, BMP, TIF, EMF),
		/// ScaleWidth × ScaleHeight pixels; a size of 0 is taken from the other one by the slide's aspect,
		/// or from the slide size at 96 dpi.
		/// </summary>
		internal static void ExportSlide(PptSlide slide, string path, string filter, int width, int height) {
			var setup = slide.Presentation.PageSetup;
			float sw = setup.SlideWidth, sh = setup.SlideHeight;
			if (width <= 0 && height <= 0) {
				width = (int)Math.Round(sw * 96 / 72);
				height = (int)Math.Round(sh * 96 / 72);
			} else if (width <= 0)
				width = (int)Math.Round(height * sw / sh);
			else if (height <= 0)
				height = (int)Math.Round(width * sh / sw);
			ImageFormat format;
			switch ((filter ?? "").Trim().TrimStart('.').ToUpperInvariant()) {
				case "PNG": format = ImageFormat.Png; break;
				case "JPG":
				case "JPEG": format = ImageFormat.Jpeg; break;
				case "GIF": format = ImageFormat.Gif; break;
				case "BMP": format = ImageFormat.Bmp; break;
				case "TIF":
				case "TIFF": format = ImageFormat.Tiff; break;
				case "EMF": format = ImageFormat.Emf; break;
				default: throw new COMException("Slide.Export : Invalid request. The filter " + filter + " is not supported.", unchecked((int)0x80048240));
			}
			using (var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb)) {
				bmp.SetResolution(96, 96);
				using (var g = Graphics.FromImage(bmp)) {
					Prepare(g);
					g.ScaleTransform(width / sw, height / sh);
					DrawBackground(g, slide.Context, sw, sh);
					if (slide.DisplayMasterShapes == Microsoft.Office.Core.MsoTriState.msoTrue) {
						var layout = slide.Context.Layout;
						if (layout?.Root.Bool("showMasterSp") != false && slide.Context.Master != null)
							foreach (var s in ((PptShapes)slide.Presentation.MasterOf(slide.Context.Master).Shapes).List.Where(s => !s.IsPlaceholder && !s.Hidden))
								Draw(g, s);
						if (layout != null)
							foreach (var s in new PptShapes(null, layout, layout.SpTree).List.Where(s => !s.IsPlaceholder && !s.Hidden))
								Draw(g, s);
					}
					foreach (var s in slide.ShapeList.List.Where(s => !s.Hidden))
						Draw(g, s);
				}
				if (format.Equals(ImageFormat.Emf))
					WriteEmf(bmp, path);
				else
					Save(bmp, path, format);
			}
		}

		private static void Prepare(Graphics g) {
			g.Clear(Color.Transparent);
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.InterpolationMode = InterpolationMode.HighQualityBicubic;
			g.TextRenderingHint = TextRenderingHint.AntiAlias;
			g.PageUnit = GraphicsUnit.Pixel;
		}

		/// <summary>The shape's box on the slide after rotation, grown by half the outline width.</summary>
		private static RectangleF OuterBox(PptShape s) {
			float pad = s.Outline.Visible ? s.Outline.Weight / 2 : 0;
			double a = s.Rot * Math.PI / 180;
			float w = (float)(Math.Abs(s.W * Math.Cos(a)) + Math.Abs(s.H * Math.Sin(a)));
			float h = (float)(Math.Abs(s.W * Math.Sin(a)) + Math.Abs(s.H * Math.Cos(a)));
			var box = new RectangleF(s.X + s.W / 2 - w / 2 - pad, s.Y + s.H / 2 - h / 2 - pad, w + 2 * pad, h + 2 * pad);
			foreach (var c in s.Children)
				box = RectangleF.Union(box, OuterBox(c));
			return box;
		}

		/// <summary>The background of a slide: its own p:bg, else its layout's, else its master's; white without any.</summary>
		private static void DrawBackground(Graphics g, PartContext ctx, float w, float h) {
			for (var c = ctx; c != null; c = c.Layout ?? (c.Master != c ? c.Master : null)) {
				var bg = c.Root.El(Ns.P + "cSld").El(Ns.P + "bg");
				if (bg == null)
					continue;
				FillInfo fill = PptShape.FillOf(bg.El(Ns.P + "bgPr"), c.Theme, null, c);
				var bgRef = bg.El(Ns.P + "bgRef");
				if (fill == null && bgRef != null)
					fill = new FillInfo { Kind = "solid", Color = c.Theme.Resolve(bgRef) ?? Color.White };
				if (fill != null) {
					using (var path = new GraphicsPath()) {
						path.AddRectangle(new RectangleF(0, 0, w, h));
						FillPath(g, path, fill, new RectangleF(0, 0, w, h));
					}
					return;
				}
			}
			g.Clear(Color.White);
		}

		/// <summary>Draws a shape in slide coordinates (points).</summary>
		private static void Draw(Graphics g, PptShape s) {
			if (s.Kind == "grpSp") {
				foreach (var c in s.Children.Where(c => !c.Hidden))
					Draw(g, c);
				return;
			}
			var state = g.Save();
			g.TranslateTransform(s.X + s.W / 2, s.Y + s.H / 2);
			g.RotateTransform(s.Rot);
			var textState = g.Save();
			g.ScaleTransform(s.FlipH ? -1 : 1, s.FlipV ? -1 : 1);
			g.TranslateTransform(-s.W / 2, -s.H / 2);
			var rect = new RectangleF(0, 0, s.W, s.H);
			if (s.Table != null)
				DrawTable(g, s);
			else if (s.Kind == "pic" || s.Picture != null) {
				using (var path = new GraphicsPath()) {
					path.AddRectangle(rect);
					FillPath(g, path, s.Fill, rect);
				}
				DrawPicture(g, s.Picture, rect, s.Crop);
				if (s.Outline.Visible)
					using (var pen = new Pen(s.Outline.Color, s.Outline.Weight))
						g.DrawRectangle(pen, 0, 0, s.W, s.H);
			} else {
				var path = Presets.Path(s.Geometry, s.W, s.H, i => new PptAdjustments(s)[i]);
				if (path == null) {
					if (s.Outline.Visible)
						using (var pen = new Pen(s.Outline.Color, s.Outline.Weight))
							g.DrawLine(pen, 0, 0, s.W, s.H);
				} else
					using (path) {
						FillPath(g, path, s.Fill, rect);
						if (s.Outline.Visible)
							using (var pen = new Pen(s.Outline.Color, s.Outline.Weight))
								g.DrawPath(pen, path);
					}
			}
			g.Restore(textState);
			if (s.Text != null && s.Text.Length > 0) {
				g.TranslateTransform(-s.W / 2, -s.H / 2);
				DrawText(g, s.Text, ((PptTextFrame)s.TextFrame).Layout());
			}
			g.Restore(state);
		}

		private static void FillPath(Graphics g, GraphicsPath path, FillInfo fill, RectangleF rect) {
			switch (fill.Kind) {
				case "solid":
					using (var b = new SolidBrush(fill.Color))
						g.FillPath(b, path);
					break;
				case "gradient":
					if (rect.Width <= 0 || rect.Height <= 0)
						break;
					using (var b = new LinearGradientBrush(rect, fill.Color, fill.Color2, fill.Angle))
						g.FillPath(b, path);
					break;
				case "picture":
					var state = g.Save();
					g.SetClip(path, CombineMode.Intersect);
					DrawPicture(g, fill.Image, rect, RectangleF.Empty);
					g.Restore(state);
					break;
			}
		}

		/// <summary>Draws picture data stretched into rect after cropping (fractions left, top, right, bottom).</summary>
		private static void DrawPicture(Graphics g, byte[] data, RectangleF rect, RectangleF crop) {
			if (data == null)
				return;
			try {
				using (var img = Image.FromStream(new MemoryStream(data))) {
					var src = new RectangleF(crop.X * img.Width, crop.Y * img.Height, img.Width * (1 - crop.X - crop.Width), img.Height * (1 - crop.Y - crop.Height));
					g.DrawImage(img, rect, src, GraphicsUnit.Pixel);
				}
			} catch (Exception e) when (e is ArgumentException || e is ExternalException || e is OutOfMemoryException) {
				// Picture data that System.Drawing cannot read (e.g. a WMF under libgdiplus) is left out.
			}
		}

		/// <summary>Draws laid-out text in the shape's box (origin at the shape's top-left).</summary>
		private static void DrawText(Graphics g, TextBody body, TextLayout layout) {
			string text = body.Text.ToString();
			var fmt = new StringFormat(StringFormat.GenericTypographic);
			fmt.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
			foreach (var line in layout.Lines) {
				float baseline = layout.AreaTop + line.Top + (line.Height + line.Ascent - line.Descent) / 2;
				if (line.Bullet != null && line.BulletProps.Color.A > 0) {
					var font = TextLayout.FontFor(line.BulletProps, body.Body.FontScale);
					TextLayout.Metrics(font, out float ascent, out _);
					using (var brush = new SolidBrush(line.BulletProps.Color))
						g.DrawString(line.Bullet, font, brush, layout.AreaLeft + line.BulletX, baseline - ascent, fmt);
				}
				int i = line.Start;
				while (i < line.End) {
					int j = i;
					while (j < line.End && body.Chars[j].Equals(body.Chars[i]) && text[j] != '\r' && text[j] != '\v')
						j++;
					if (j == i) {
						i++;
						continue;
					}
					var cp = body.Chars[i];
					if (cp.Color.A > 0) {
						var font = TextLayout.FontFor(cp, body.Body.FontScale);
						TextLayout.Metrics(font, out float ascent, out _);
						float x = layout.AreaLeft + line.Left + line.X[i - line.Start];
						float y = baseline - ascent - cp.Baseline * font.Size;
						using (var brush = new SolidBrush(cp.Color))
							g.DrawString(text.Substring(i, j - i).Replace("\t", "    "), font, brush, x, y, fmt);
					}
					i = j;
				}
			}
		}

		/// <summary>A table (a:tbl): cells with their fills, borders and text, spans honoured.</summary>
		private static void DrawTable(Graphics g, PptShape s) {
			var ctx = s.Context;
			var cols = s.Table.El(Ns.A + "tblGrid")?.Elements(Ns.A + "gridCol").Select(c => c.Pt("w") ?? 0).ToList() ?? new List<float>();
			float y = 0;
			foreach (var tr in s.Table.Elements(Ns.A + "tr")) {
				float h = tr.Pt("h") ?? 0, x = 0;
				var cells = tr.Elements(Ns.A + "tc").ToList();
				for (int ci = 0; ci < cells.Count && ci < cols.Count; ci++) {
					var tc = cells[ci];
					int span = tc.Int("gridSpan") ?? 1;
					float w = cols.Skip(ci).Take(span).Sum();
					if (tc.Bool("hMerge") != true && tc.Bool("vMerge") != true) {
						float rh = h;
						int rows = tc.Int("rowSpan") ?? 1;
						if (rows > 1)
							rh = tr.ElementsAfterSelf(Ns.A + "tr").Take(rows - 1).Sum(r => r.Pt("h") ?? 0) + h;
						var cell = new RectangleF(x, y, w, rh);
						var tcPr = tc.El(Ns.A + "tcPr");
						var fill = PptShape.FillOf(tcPr, ctx.Theme, null, ctx);
						if (fill != null)
							using (var path = new GraphicsPath()) {
								path.AddRectangle(cell);
								FillPath(g, path, fill, cell);
							}
						foreach (var side in new[] { "lnL", "lnR", "lnT", "lnB" }) {
							var ln = tcPr.El(Ns.A + side);
							var color = ctx.Theme.Resolve(ln.El(Ns.A + "solidFill"));
							if (color == null)
								continue;
							using (var pen = new Pen(color.Value, ln.Pt("w") ?? 1)) {
								if (side == "lnL") g.DrawLine(pen, cell.Left, cell.Top, cell.Left, cell.Bottom);
								if (side == "lnR") g.DrawLine(pen, cell.Right, cell.Top, cell.Right, cell.Bottom);
								if (side == "lnT") g.DrawLine(pen, cell.Left, cell.Top, cell.Right, cell.Top);
								if (side == "lnB") g.DrawLine(pen, cell.Left, cell.Bottom, cell.Right, cell.Bottom);
							}
						}
						var styles = new TextStyleChain { Context = ctx };
						if (ctx.Presentation.DefaultTextStyle != null)
							styles.Lists.Add(ctx.Presentation.DefaultTextStyle);
						var body = TextBody.Parse(tc.El(Ns.A + "txBody"), new List<XElement>(), styles);
						body.Body.LIns = tcPr.Pt("marL") ?? 7.2f;
						body.Body.RIns = tcPr.Pt("marR") ?? 7.2f;
						body.Body.TIns = tcPr.Pt("marT") ?? 3.6f;
						body.Body.BIns = tcPr.Pt("marB") ?? 3.6f;
						body.Body.Anchor = tcPr.Str("anchor") ?? "t";
						if (body.Length > 0) {
							var state = g.Save();
							g.TranslateTransform(cell.X, cell.Y);
							DrawText(g, body, TextLayout.Build(body, cell.Width, cell.Height));
							g.Restore(state);
						}
					}
					x += w;
					ci += span - 1;
				}
				y += h;
			}
		}

		/// <summary>Saves to a stream (so that paths go through the managed file API) in the given format; JPG, BMP and GIF on white.</summary>
		private static void Save(Bitmap bmp, string path, ImageFormat format) {
			using (var fs = File.Create(path)) {
				if (format.Equals(ImageFormat.Png) || format.Equals(ImageFormat.Tiff)) {
					bmp.Save(fs, format);
					return;
				}
				using (var flat = new Bitmap(bmp.Width, bmp.Height, PixelFormat.Format24bppRgb)) {
					flat.SetResolution(bmp.HorizontalResolution, bmp.VerticalResolution);
					using (var g = Graphics.FromImage(flat)) {
						g.Clear(Color.White);
						g.DrawImageUnscaled(bmp, 0, 0);
					}
					if (format.Equals(ImageFormat.Jpeg)) {
						var codec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
						var ps = new EncoderParameters(1);
						ps.Param[0] = new EncoderParameter(Encoder.Quality, 90L);
						flat.Save(fs, codec, ps);
					} else
						flat.Save(fs, format);
				}
			}
		}

		/// <summary>
		/// Writes an enhanced metafile holding the picture: EMR_HEADER, one EMR_ALPHABLEND with the 32-bit
		/// premultiplied bitmap (so that the transparency stays), EMR_EOF. Its frame is the picture's size
		/// at the bitmap's resolution.
		/// </summary>
		private static void WriteEmf(Bitmap bmp, string path) {
			int w = bmp.Width, h = bmp.Height, bits = w * h * 4;
			const int header = 108, blendFixed = 108, bmi = 40, eof = 20;
			int blend = blendFixed + bmi + bits, total = header + blend + eof;
			float dpiX = bmp.HorizontalResolution > 0 ? bmp.HorizontalResolution : 96, dpiY = bmp.VerticalResolution > 0 ? bmp.VerticalResolution : 96;
			using (var fs = File.Create(path))
			using (var o = new BinaryWriter(fs)) {
				// EMR_HEADER: bounds (device pixels, inclusive), frame (0.01 mm), signature " EMF", version,
				// size, record count, handles, description, palette, reference device (96 dpi), pixel format,
				// OpenGL flag, size in micrometres.
				o.Write(1); o.Write(header);
				o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);
				o.Write(0); o.Write(0); o.Write((int)Math.Round(w * 2540 / dpiX)); o.Write((int)Math.Round(h * 2540 / dpiY));
				o.Write(0x464D4520); o.Write(0x10000); o.Write(total); o.Write(3);
				o.Write((short)1); o.Write((short)0);
				o.Write(0); o.Write(0); o.Write(0);
				o.Write(1920); o.Write(1080); o.Write(508); o.Write(286);
				o.Write(0); o.Write(0); o.Write(0);
				o.Write(508000); o.Write(285750);
				// EMR_ALPHABLEND.
				o.Write(114); o.Write(blend);
				o.Write(0); o.Write(0); o.Write(w - 1); o.Write(h - 1);
				o.Write(0); o.Write(0); o.Write(w); o.Write(h);
				o.Write((byte)0); o.Write((byte)0); o.Write((byte)255); o.Write((byte)1);
				o.Write(0); o.Write(0);
				o.Write(1f); o.Write(0f); o.Write(0f); o.Write(1f); o.Write(0f); o.Write(0f);
				o.Write(0); o.Write(0);
				o.Write(blendFixed); o.Write(bmi); o.Write(blendFixed + bmi); o.Write(bits);
				o.Write(w); o.Write(h);
				o.Write(40); o.Write(w); o.Write(h); o.Write((short)1); o.Write((short)32); o.Write(0); o.Write(bits);
				o.Write(2835); o.Write(2835); o.Write(0); o.Write(0);
				for (int y = h - 1; y >= 0; y--)
					for (int x = 0; x < w; x++) {
						var c = bmp.GetPixel(x, y);
						o.Write((byte)(c.B * c.A / 255)); o.Write((byte)(c.G * c.A / 255)); o.Write((byte)(c.R * c.A / 255)); o.Write(c.A);
					}
				// EMR_EOF.
				o.Write(14); o.Write(eof); o.Write(0); o.Write(16); o.Write(eof);
			}
		}
	}
}
