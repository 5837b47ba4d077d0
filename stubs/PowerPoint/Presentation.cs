// Stand-in for PowerPoint: an opened presentation (ppt/presentation.xml): slide size (p:sldSz), slides in
// presentation order (p:sldIdLst through the relationships), slide master, slide show settings (loop
// from presProps.xml), and the per-part context (theme, layout, master) shapes and text resolve through.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace PowerPointStandIn {
	using Microsoft.Office.Core;
	using Microsoft.Office.Interop.PowerPoint;

	/// <summary>
	/// One XML part that holds shapes (slide, layout, master, notes slide, notes master) with the parts it
	/// inherits from and the theme that colours it.
	/// </summary>
	internal sealed class PartContext {
		internal PptPresentation Presentation;
		internal string Part;
		internal XElement Root;
		internal string Kind;
		internal PartContext Layout, Master;
		internal Theme Theme;

		/// <summary>The master's text styles (p:txStyles) or the notes master's p:notesStyle.</summary>
		internal XElement TxStyles;

		internal XElement SpTree => Root.El(Ns.P + "cSld").El(Ns.P + "spTree");

		/// <summary>Relationship id of this part.</summary>
		internal PartRel Rel(string id) => Presentation.Package.Rel(Part, id);

		/// <summary>
		/// Bytes of the part an attribute (r:embed) of element e points to, looked up in the part the element
		/// belongs to (this one, its layout or its master); an external link is read from disk when it exists.
		/// </summary>
		internal byte[] Blob(XElement e, XName attr) {
			string id = (string)e?.Attribute(attr);
			if (id == null)
				return null;
			for (var c = this; c != null; c = c.Layout ?? (c.Master != c ? c.Master : null)) {
				if (c.Root.Document != e.Document)
					continue;
				var rel = c.Rel(id);
				if (rel == null)
					return null;
				if (!rel.External)
					return Presentation.Package.Bytes(rel.Target);
				string path = rel.Target.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(rel.Target).LocalPath : rel.Target;
				return File.Exists(path) ? File.ReadAllBytes(path) : null;
			}
			return null;
		}

		/// <summary>
		/// The placeholder element of the layout (by idx, else by type) and of the master (by kind:
		/// title, body, date, footer, slide number) that a placeholder of this part inherits from.
		/// </summary>
		internal List<XElement> PlaceholderChain(string type, int? idx) {
			var chain = new List<XElement>();
			if (Layout != null) {
				var e = FindPlaceholder(Layout.SpTree, type, idx, false);
				if (e != null)
					chain.Add(e);
			}
			if (Master != null && Master != this) {
				var e = FindPlaceholder(Master.SpTree, type, idx, true);
				if (e != null)
					chain.Add(e);
			}
			return chain;
		}

		private static XElement FindPlaceholder(XElement spTree, string type, int? idx, bool master) {
			if (spTree == null)
				return null;
			var all = spTree.Descendants().Where(d => d.Name == Ns.P + "ph").ToList();
			if (!master && idx != null) {
				var byIdx = all.FirstOrDefault(ph => ph.Int("idx") == idx);
				if (byIdx != null)
					return ShapeOf(byIdx);
			}
			string want = master ? MasterKind(type) : Norm(type);
			var byType = all.FirstOrDefault(ph => (master ? MasterKind(ph.Str("type") ?? "obj") : Norm(ph.Str("type") ?? "obj")) == want);
			return byType == null ? null : ShapeOf(byType);
		}

		private static XElement ShapeOf(XElement ph) => ph.Parent?.Parent?.Parent;

		private static string Norm(string type) => type == "ctrTitle" ? "title" : type ?? "obj";

		/// <summary>Kind of master placeholder a placeholder type inherits from.</summary>
		internal static string MasterKind(string type) {
			switch (type) {
				case "title":
				case "ctrTitle": return "title";
				case "dt":
				case "ftr":
				case "sldNum":
				case "hdr":
				case "sldImg": return type;
				default: return "body";
			}
		}
	}

	/// <summary>
	/// An opened presentation. Its slides, masters and shapes are built once, so the same objects come back
	/// for the same slide or shape.
	/// </summary>
	internal sealed class PptPresentation : Presentation {
		private readonly Dictionary<string, PartContext> contexts = new Dictionary<string, PartContext>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, PptMaster> masters = new Dictionary<string, PptMaster>(StringComparer.OrdinalIgnoreCase);
		private readonly PptPageSetup pageSetup;
		private readonly PptSlideShowSettings showSettings;
		private readonly PptSlides slides;
		private readonly string masterPart;

		internal PptPresentation(PptPresentations owner, string fileName, PptxPackage package) {
			Owner = owner;
			Package = package;
			FullName = Path.GetFullPath(fileName);
			Name = Path.GetFileName(fileName);
			var root = package.Xml(package.MainPart);
			var size = root.El(Ns.P + "sldSz");
			pageSetup = new PptPageSetup {
				SlideWidth = size.Pt("cx") ?? 720f,
				SlideHeight = size.Pt("cy") ?? 540f
			};
			FirstSlideNumber = root.Int("firstSlideNum") ?? 1;
			DefaultTextStyle = root.El(Ns.P + "defaultTextStyle");
			var props = package.Xml(package.RelOfType(package.MainPart, "presProps"));
			var show = props.El(Ns.P + "showPr");
			showSettings = new PptSlideShowSettings {
				LoopUntilStopped = show.Bool("loop") == true ? MsoTriState.msoTrue : MsoTriState.msoFalse,
				AdvanceMode = show.Bool("useTimings") == false ? PpSlideShowAdvanceMode.ppSlideShowManualAdvance : PpSlideShowAdvanceMode.ppSlideShowUseSlideTimings
			};
			var firstMaster = root.El(Ns.P + "sldMasterIdLst")?.Elements(Ns.P + "sldMasterId").FirstOrDefault();
			masterPart = package.Rel(package.MainPart, (string)firstMaster?.Attribute(Ns.R + "id"))?.Target;
			slides = new PptSlides(this);
			foreach (var id in root.El(Ns.P + "sldIdLst")?.Elements(Ns.P + "sldId") ?? Enumerable.Empty<XElement>()) {
				var rel = package.Rel(package.MainPart, (string)id.Attribute(Ns.R + "id"));
				if (rel != null && package.Has(rel.Target))
					slides.List.Add(new PptSlide(this, Context(rel.Target), id.Int("id") ?? 256 + slides.List.Count));
			}
		}

		internal PptPresentations Owner { get; }
		internal PowerPointApplication Application => Owner.Application;
		internal PptxPackage Package { get; }
		internal string FullName { get; }
		internal string Name { get; }
		internal int FirstSlideNumber { get; }
		internal XElement DefaultTextStyle { get; }

		/// <summary>The context of a part, built on first use with its layout, master and theme.</summary>
		internal PartContext Context(string part) {
			if (part == null)
				return null;
			if (contexts.TryGetValue(part, out var c))
				return c;
			var root = Package.Xml(part);
			c = new PartContext { Presentation = this, Part = part, Root = root, Kind = root?.Name.LocalName ?? "sld" };
			contexts[part] = c;
			switch (c.Kind) {
				case "sld":
					c.Layout = Context(Package.RelOfType(part, "slideLayout"));
					c.Master = c.Layout?.Master ?? Context(masterPart);
					break;
				case "sldLayout":
					c.Master = Context(Package.RelOfType(part, "slideMaster"));
					break;
				case "notes":
					c.Master = Context(Package.RelOfType(part, "notesMaster"));
					break;
				case "sldMaster":
				case "notesMaster":
					c.Master = c;
					c.Theme = new Theme(Package.Xml(Package.RelOfType(part, "theme")), root.El(Ns.P + "clrMap"));
					c.TxStyles = c.Kind == "sldMaster" ? root.El(Ns.P + "txStyles") : root.El(Ns.P + "notesStyle");
					break;
			}
			if (c.Theme == null)
				c.Theme = c.Master?.Theme ?? new Theme(null, null);
			return c;
		}

		/// <summary>The master object of a master part (one per part).</summary>
		internal PptMaster MasterOf(PartContext ctx) {
			if (ctx == null)
				return null;
			if (!masters.TryGetValue(ctx.Part, out var m))
				masters[ctx.Part] = m = new PptMaster(this, ctx);
			return m;
		}

		internal PptSlides SlideList => slides;

		public Master SlideMaster => MasterOf(Context(masterPart) ?? slides.List.FirstOrDefault()?.Context.Master);

		public Slides Slides => slides;

		public PageSetup PageSetup => pageSetup;

		public SlideShowSettings SlideShowSettings => showSettings;

		/// <summary>Closes the presentation without saving (nothing is ever written back).</summary>
		public void Close() => Owner.Remove(this);
	}

	/// <summary>Slide size in points; the setters keep the value given.</summary>
	internal sealed class PptPageSetup : PageSetup {
		public float SlideHeight { get; set; }
		public float SlideWidth { get; set; }
	}

	/// <summary>Slide show settings: loop (p:showPr loop) and advance mode.</summary>
	internal sealed class PptSlideShowSettings : SlideShowSettings {
		public PpSlideShowAdvanceMode AdvanceMode { get; set; }
		public MsoTriState LoopUntilStopped { get; set; }
	}

	/// <summary>
	/// The slides of a presentation in order; items by 1-based index or by name.
	/// </summary>
	internal sealed class PptSlides : Slides {
		internal readonly List<PptSlide> List = new List<PptSlide>();
		private readonly PptPresentation presentation;

		internal PptSlides(PptPresentation presentation) {
			this.presentation = presentation;
		}

		public int Count => List.Count;

		public IEnumerator GetEnumerator() => List.ToArray().GetEnumerator();

		public Slide this[object Index] {
			get {
				if (Index is string name) {
					var s = List.FirstOrDefault(x => x.Name == name);
					return s ?? throw new COMException("Item " + name + " not found in the Slides collection.", unchecked((int)0x80048240));
				}
				int i = Convert.ToInt32(Index);
				if (i < 1 || i > List.Count)
					throw new COMException("Slides.Item : Integer out of range. " + i + " is not in the valid range of 1 to " + List.Count + ".", unchecked((int)0x80048240));
				return List[i - 1];
			}
		}

		/// <summary>
		/// Inserts an empty slide at Index (1-based) based on the master's layout of that kind (the blank
		/// layout for ppLayoutBlank), else the first slide's layout.
		/// </summary>
		public Slide Add(int Index, PpSlideLayout Layout) {
			if (Index < 1 || Index > List.Count + 1)
				throw new COMException("Slides.Add : Index out of range.", unchecked((int)0x80048240));
			var master = presentation.SlideMaster as PptMaster;
			string want = Layout == PpSlideLayout.ppLayoutBlank ? "blank" : Layout == PpSlideLayout.ppLayoutTitle ? "title" : Layout == PpSlideLayout.ppLayoutTitleOnly ? "titleOnly" : "obj";
			string layoutPart = null;
			if (master != null)
				foreach (var rel in presentation.Package.Rels(master.Context.Part).Values) {
					if (rel.Type != "slideLayout")
						continue;
					layoutPart = layoutPart ?? rel.Target;
					if (presentation.Package.Xml(rel.Target).Str("type") == want) {
						layoutPart = rel.Target;
						break;
					}
				}
			var layout = presentation.Context(layoutPart) ?? List.FirstOrDefault()?.Context.Layout;
			int id = List.Count == 0 ? 256 : List.Max(s => s.SlideId) + 1;
			var root = new XElement(Ns.P + "sld", new XAttribute(XNamespace.Xmlns + "p", Ns.P), new XAttribute(XNamespace.Xmlns + "a", Ns.A),
				new XElement(Ns.P + "cSld", new XElement(Ns.P + "spTree")));
			new XDocument(root);
			var ctx = new PartContext {
				Presentation = presentation, Part = "ppt/slides/added" + id + ".xml", Root = root, Kind = "sld",
				Layout = layout, Master = layout?.Master, Theme = layout?.Theme ?? new Theme(null, null)
			};
			var slide = new PptSlide(presentation, ctx, id);
			List.Insert(Index - 1, slide);
			return slide;
		}
	}
}
