// Stand-in for PowerPoint: reads the parts of a .pptx package (a zip of XML parts tied together by
// relationship parts) into memory, so that the opened file is not held and every value comes from it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Runtime.InteropServices;
using System.Xml.Linq;

namespace PowerPointStandIn {

	/// <summary>
	/// XML namespaces of PresentationML and DrawingML.
	/// </summary>
	internal static class Ns {
		internal static readonly XNamespace P = "http://schemas.openxmlformats.org/presentationml/2006/main";
		internal static readonly XNamespace A = "http://schemas.openxmlformats.org/drawingml/2006/main";
		internal static readonly XNamespace R = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
		internal static readonly XNamespace Mc = "http://schemas.openxmlformats.org/markup-compatibility/2006";
		internal static readonly XNamespace P14 = "http://schemas.microsoft.com/office/powerpoint/2010/main";
		internal static readonly XNamespace Rel = "http://schemas.openxmlformats.org/package/2006/relationships";
	}

	/// <summary>
	/// One relationship of a part: its id, type (last segment of the type URI), resolved target part name
	/// (or the raw target for external ones).
	/// </summary>
	internal sealed class PartRel {
		internal string Id;
		internal string Type;
		internal string Target;
		internal bool External;
	}

	/// <summary>
	/// The parts of an opened .pptx package, by part name without leading slash ("ppt/slides/slide1.xml").
	/// </summary>
	internal sealed class PptxPackage {
		private readonly Dictionary<string, byte[]> parts = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, XDocument> xml = new Dictionary<string, XDocument>(StringComparer.OrdinalIgnoreCase);
		private readonly Dictionary<string, Dictionary<string, PartRel>> rels = new Dictionary<string, Dictionary<string, PartRel>>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Reads the file; the format is told by its content, not its name (the converter hands over a
		/// copy named *.pptcopy). A binary .ppt (OLE compound file) or anything else is refused the way
		/// PowerPoint refuses a file it cannot read.
		/// </summary>
		internal PptxPackage(string fileName) {
			byte[] data = File.ReadAllBytes(fileName);
			if (data.Length < 4 || data[0] != 'P' || data[1] != 'K' || data[2] != 3 || data[3] != 4) {
				if (data.Length >= 4 && data[0] == 0xD0 && data[1] == 0xCF && data[2] == 0x11 && data[3] == 0xE0)
					throw new COMException("PowerPoint stand-in: " + fileName + " is a binary PowerPoint 97-2003 file; only .pptx packages are read.", unchecked((int)0x80004005));
				throw new COMException("PowerPoint can't read " + fileName + ".", unchecked((int)0x80004005));
			}
			using (var zip = new ZipArchive(new MemoryStream(data), ZipArchiveMode.Read)) {
				foreach (var entry in zip.Entries) {
					if (entry.FullName.EndsWith("/"))
						continue;
					using (var s = entry.Open())
					using (var m = new MemoryStream()) {
						s.CopyTo(m);
						parts[entry.FullName.TrimStart('/')] = m.ToArray();
					}
				}
			}
			string main = null;
			foreach (var r in Rels("").Values)
				if (r.Type == "officeDocument")
					main = r.Target;
			MainPart = main ?? "ppt/presentation.xml";
			if (!parts.ContainsKey(MainPart))
				throw new COMException("PowerPoint can't read " + fileName + ": no presentation part.", unchecked((int)0x80004005));
		}

		/// <summary>Name of the presentation part.</summary>
		internal string MainPart { get; }

		internal bool Has(string part) => part != null && parts.ContainsKey(part);

		internal byte[] Bytes(string part) => part != null && parts.TryGetValue(part, out var b) ? b : null;

		/// <summary>The part parsed as XML (cached), or null when absent.</summary>
		internal XElement Xml(string part) {
			if (part == null)
				return null;
			if (!xml.TryGetValue(part, out var doc)) {
				var b = Bytes(part);
				doc = b == null ? null : XDocument.Load(new MemoryStream(b));
				xml[part] = doc;
			}
			return doc?.Root;
		}

		/// <summary>The relationships of a part ("" for the package), by id.</summary>
		internal Dictionary<string, PartRel> Rels(string part) {
			if (rels.TryGetValue(part, out var map))
				return map;
			map = new Dictionary<string, PartRel>();
			string dir = part.Contains("/") ? part.Substring(0, part.LastIndexOf('/')) : "";
			string relPart = (dir.Length > 0 ? dir + "/" : "") + "_rels/" + part.Substring(part.LastIndexOf('/') + 1) + ".rels";
			var root = Xml(relPart);
			if (root != null) {
				foreach (var e in root.Elements(Ns.Rel + "Relationship")) {
					var r = new PartRel {
						Id = (string)e.Attribute("Id"),
						Type = LastSegment((string)e.Attribute("Type")),
						External = string.Equals((string)e.Attribute("TargetMode"), "External", StringComparison.OrdinalIgnoreCase)
					};
					string target = (string)e.Attribute("Target") ?? "";
					r.Target = r.External ? target : Combine(dir, target);
					map[r.Id] = r;
				}
			}
			rels[part] = map;
			return map;
		}

		/// <summary>Target of relationship id of a part, or null.</summary>
		internal PartRel Rel(string part, string id) => id != null && Rels(part).TryGetValue(id, out var r) ? r : null;

		/// <summary>First target of a part's relationship of the given type (e.g. "slideLayout"), or null.</summary>
		internal string RelOfType(string part, string type) {
			foreach (var r in Rels(part).Values)
				if (r.Type == type && !r.External)
					return r.Target;
			return null;
		}

		private static string LastSegment(string uri) => uri == null ? "" : uri.Substring(uri.LastIndexOf('/') + 1);

		/// <summary>Resolves a relative target against the folder of its source part.</summary>
		private static string Combine(string dir, string target) {
			target = Uri.UnescapeDataString(target.Replace('\\', '/'));
			var segs = new List<string>();
			if (!target.StartsWith("/") && dir.Length > 0)
				segs.AddRange(dir.Split('/'));
			foreach (var s in target.Split('/')) {
				if (s.Length == 0 || s == ".")
					continue;
				if (s == "..") {
					if (segs.Count > 0)
						segs.RemoveAt(segs.Count - 1);
				} else
					segs.Add(s);
			}
			return string.Join("/", segs);
		}
	}

	/// <summary>
	/// Small helpers to read attributes of DrawingML elements; EMU → points is 12700 EMU per point.
	/// </summary>
	internal static class X {
		internal const float EmuPerPoint = 12700f;

		internal static XElement El(this XElement e, XName name) => e?.Element(name);

		internal static string Str(this XElement e, string attr) => (string)e?.Attribute(attr);

		internal static long? Long(this XElement e, string attr) {
			var s = Str(e, attr);
			return s != null && long.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out var v) ? v : (long?)null;
		}

		internal static int? Int(this XElement e, string attr) {
			var v = Long(e, attr);
			return v.HasValue ? (int)v.Value : (int?)null;
		}

		internal static bool? Bool(this XElement e, string attr) {
			var s = Str(e, attr);
			if (s == null)
				return null;
			return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || s.Equals("on", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>An EMU attribute in points.</summary>
		internal static float? Pt(this XElement e, string attr) {
			var v = Long(e, attr);
			return v.HasValue ? v.Value / EmuPerPoint : (float?)null;
		}

		/// <summary>
		/// Replaces mc:AlternateContent by the first mc:Choice whose content this reader knows, else by the
		/// mc:Fallback, so that later reads see plain elements.
		/// </summary>
		internal static IEnumerable<XElement> Plain(this XElement parent, Func<XElement, bool> known = null) {
			if (parent == null)
				yield break;
			foreach (var e in parent.Elements()) {
				if (e.Name != Ns.Mc + "AlternateContent") {
					yield return e;
					continue;
				}
				XElement pick = null;
				foreach (var c in e.Elements(Ns.Mc + "Choice"))
					if (known != null && Plain(c).GetEnumerator() is var en && en.MoveNext() && known(en.Current)) {
						pick = c;
						break;
					}
				pick = pick ?? e.Element(Ns.Mc + "Fallback");
				foreach (var c in Plain(pick, known))
					yield return c;
			}
		}
	}
}
