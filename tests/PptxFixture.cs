using System.IO;
using System.IO.Compression;
using System.Text;

namespace NorvoLix.Tests
{
	/// <summary>
	/// Builds a tiny .pptx from a few XML strings: 720 × 540 pt, two slides with a title; slide 1 has a
	/// red rectangle with a fade entrance on click, a text box of two paragraphs (the first with a line
	/// break) with an Ease In (fly-in) entrance on the next click, and notes; slide 2 has a wipe
	/// transition.
	/// </summary>
	static class PptxFixture
	{
		const string Ns = "xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
		const string Rels = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";

		public const string TextBoxText = "First line\vsecond line\rSecond paragraph";

		/// <summary>Slide 2's transition unless a test gives another.</summary>
		public const string Wipe = "<p:transition spd=\"med\"><p:wipe dir=\"r\"/></p:transition>";

		/// <summary>The rectangle's entrance unless a test gives another.</summary>
		public const string Fade = "presetID=\"10\" presetClass=\"entr\" presetSubtype=\"0\"";

		/// <summary>Writes the presentation, with the given p:transition on slide 2 and preset of the rectangle's effect, to path and returns path.</summary>
		public static string Write(string path, string transition = Wipe, string effect = Fade)
		{
			using (var zip = new ZipArchive(File.Create(path), ZipArchiveMode.Create))
			{
				Part(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
					+ Override("presentation.xml", "presentation.main") + Override("slides/slide1.xml", "slide") + Override("slides/slide2.xml", "slide")
					+ Override("slideLayouts/slideLayout1.xml", "slideLayout") + Override("slideMasters/slideMaster1.xml", "slideMaster")
					+ Override("notesSlides/notesSlide1.xml", "notesSlide") + "<Override PartName=\"/ppt/theme/theme1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.theme+xml\"/></Types>");
				Part(zip, "_rels/.rels", Relations(Rel("rId1", "officeDocument", "ppt/presentation.xml")));
				Part(zip, "ppt/presentation.xml", "<p:presentation " + Ns + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst>"
					+ "<p:sldIdLst><p:sldId id=\"256\" r:id=\"rId2\"/><p:sldId id=\"257\" r:id=\"rId3\"/></p:sldIdLst><p:sldSz cx=\"9144000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
				Part(zip, "ppt/_rels/presentation.xml.rels", Relations(Rel("rId1", "slideMaster", "slideMasters/slideMaster1.xml") + Rel("rId2", "slide", "slides/slide1.xml")
					+ Rel("rId3", "slide", "slides/slide2.xml") + Rel("rId4", "theme", "theme/theme1.xml")));
				Part(zip, "ppt/theme/theme1.xml", "<a:theme " + Ns + " name=\"T\"><a:themeElements><a:clrScheme name=\"T\"><a:dk1><a:srgbClr val=\"000000\"/></a:dk1><a:lt1><a:srgbClr val=\"FFFFFF\"/></a:lt1>"
					+ "<a:dk2><a:srgbClr val=\"1F497D\"/></a:dk2><a:lt2><a:srgbClr val=\"EEECE1\"/></a:lt2><a:accent1><a:srgbClr val=\"4F81BD\"/></a:accent1><a:accent2><a:srgbClr val=\"C0504D\"/></a:accent2>"
					+ "<a:accent3><a:srgbClr val=\"9BBB59\"/></a:accent3><a:accent4><a:srgbClr val=\"8064A2\"/></a:accent4><a:accent5><a:srgbClr val=\"4BACC6\"/></a:accent5><a:accent6><a:srgbClr val=\"F79646\"/></a:accent6>"
					+ "<a:hlink><a:srgbClr val=\"0000FF\"/></a:hlink><a:folHlink><a:srgbClr val=\"800080\"/></a:folHlink></a:clrScheme>"
					+ "<a:fontScheme name=\"T\"><a:majorFont><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:majorFont><a:minorFont><a:latin typeface=\"Arial\"/><a:ea typeface=\"\"/><a:cs typeface=\"\"/></a:minorFont></a:fontScheme>"
					+ "<a:fmtScheme name=\"T\"><a:fillStyleLst>" + Three("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>") + "</a:fillStyleLst><a:lnStyleLst>" + Three("<a:ln w=\"9525\"><a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill></a:ln>")
					+ "</a:lnStyleLst><a:effectStyleLst>" + Three("<a:effectStyle><a:effectLst/></a:effectStyle>") + "</a:effectStyleLst><a:bgFillStyleLst>" + Three("<a:solidFill><a:schemeClr val=\"phClr\"/></a:solidFill>")
					+ "</a:bgFillStyleLst></a:fmtScheme></a:themeElements></a:theme>");
				Part(zip, "ppt/slideMasters/slideMaster1.xml", "<p:sldMaster " + Ns + "><p:cSld><p:bg><p:bgRef idx=\"1001\"><a:schemeClr val=\"bg1\"/></p:bgRef></p:bg><p:spTree>" + Group()
					+ Shape(2, "Title Placeholder 1", "<p:ph type=\"title\"/>", "<a:xfrm><a:off x=\"457200\" y=\"274638\"/><a:ext cx=\"8229600\" cy=\"1143000\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom>", "<a:bodyPr anchor=\"ctr\"/><a:lstStyle/><a:p><a:r><a:rPr lang=\"en-US\"/><a:t>Title</a:t></a:r></a:p>")
					+ "</p:spTree></p:cSld><p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/>"
					+ "<p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst><p:txStyles><p:titleStyle><a:lvl1pPr algn=\"ctr\"><a:defRPr sz=\"4400\"><a:solidFill><a:schemeClr val=\"tx1\"/></a:solidFill><a:latin typeface=\"+mj-lt\"/></a:defRPr></a:lvl1pPr></p:titleStyle>"
					+ "<p:bodyStyle><a:lvl1pPr marL=\"342900\" indent=\"-342900\"><a:buChar char=\"&#8226;\"/><a:defRPr sz=\"3200\"/></a:lvl1pPr></p:bodyStyle><p:otherStyle><a:lvl1pPr><a:defRPr sz=\"1800\"/></a:lvl1pPr></p:otherStyle></p:txStyles></p:sldMaster>");
				Part(zip, "ppt/slideMasters/_rels/slideMaster1.xml.rels", Relations(Rel("rId1", "slideLayout", "../slideLayouts/slideLayout1.xml") + Rel("rId2", "theme", "../theme/theme1.xml")));
				Part(zip, "ppt/slideLayouts/slideLayout1.xml", "<p:sldLayout " + Ns + " type=\"titleOnly\"><p:cSld name=\"Title Only\"><p:spTree>" + Group()
					+ Shape(2, "Title 1", "<p:ph type=\"title\"/>", "", "<a:bodyPr/><a:lstStyle/><a:p><a:endParaRPr lang=\"en-US\"/></a:p>") + "</p:spTree></p:cSld></p:sldLayout>");
				Part(zip, "ppt/slideLayouts/_rels/slideLayout1.xml.rels", Relations(Rel("rId1", "slideMaster", "../slideMasters/slideMaster1.xml")));
				Part(zip, "ppt/slides/slide1.xml", "<p:sld " + Ns + "><p:cSld><p:spTree>" + Group() + Title("Hello")
					+ Shape(3, "Rectangle 2", "", "<a:xfrm><a:off x=\"1270000\" y=\"2540000\"/><a:ext cx=\"2540000\" cy=\"1270000\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom><a:solidFill><a:srgbClr val=\"FF0000\"/></a:solidFill>", null)
					+ Shape(4, "TextBox 3", "", "<a:xfrm><a:off x=\"5080000\" y=\"2540000\"/><a:ext cx=\"2540000\" cy=\"1270000\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom><a:noFill/>",
						"<a:bodyPr wrap=\"square\"/><a:lstStyle/><a:p><a:r><a:rPr lang=\"en-US\" sz=\"2000\" b=\"1\"/><a:t>First line</a:t></a:r><a:br><a:rPr lang=\"en-US\" sz=\"2000\"/></a:br><a:r><a:rPr lang=\"en-US\" sz=\"2000\"/><a:t>second line</a:t></a:r></a:p>"
						+ "<a:p><a:r><a:rPr lang=\"en-US\" sz=\"2000\" i=\"1\"><a:solidFill><a:srgbClr val=\"0000FF\"/></a:solidFill></a:rPr><a:t>Second paragraph</a:t></a:r></a:p>", "<p:cNvSpPr txBox=\"1\"/>")
					+ "</p:spTree></p:cSld><p:timing><p:tnLst><p:par><p:cTn id=\"1\" dur=\"indefinite\" restart=\"never\" nodeType=\"tmRoot\"><p:childTnLst><p:seq concurrent=\"1\" nextAc=\"seek\"><p:cTn id=\"2\" dur=\"indefinite\" nodeType=\"mainSeq\"><p:childTnLst>"
					+ "<p:par><p:cTn id=\"3\" fill=\"hold\"><p:stCondLst><p:cond delay=\"indefinite\"/></p:stCondLst><p:childTnLst><p:par><p:cTn id=\"4\" fill=\"hold\"><p:stCondLst><p:cond delay=\"0\"/></p:stCondLst><p:childTnLst>"
					+ "<p:par><p:cTn id=\"5\" " + effect + " fill=\"hold\" nodeType=\"clickEffect\"><p:stCondLst><p:cond delay=\"250\"/></p:stCondLst><p:childTnLst>"
					+ "<p:set><p:cBhvr><p:cTn id=\"6\" dur=\"1\" fill=\"hold\"/><p:tgtEl><p:spTgt spid=\"3\"/></p:tgtEl><p:attrNameLst><p:attrName>style.visibility</p:attrName></p:attrNameLst></p:cBhvr><p:to><p:strVal val=\"visible\"/></p:to></p:set>"
					+ "<p:animEffect transition=\"in\" filter=\"fade\"><p:cBhvr><p:cTn id=\"7\" dur=\"500\"/><p:tgtEl><p:spTgt spid=\"3\"/></p:tgtEl></p:cBhvr></p:animEffect>"
					+ "</p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par>"
					+ "<p:par><p:cTn id=\"8\" fill=\"hold\"><p:stCondLst><p:cond delay=\"indefinite\"/></p:stCondLst><p:childTnLst><p:par><p:cTn id=\"9\" fill=\"hold\"><p:stCondLst><p:cond delay=\"0\"/></p:stCondLst><p:childTnLst>"
					+ "<p:par><p:cTn id=\"10\" presetID=\"29\" presetClass=\"entr\" presetSubtype=\"0\" fill=\"hold\" nodeType=\"clickEffect\"><p:stCondLst><p:cond delay=\"0\"/></p:stCondLst><p:childTnLst>"
					+ "<p:set><p:cBhvr><p:cTn id=\"11\" dur=\"1\" fill=\"hold\"/><p:tgtEl><p:spTgt spid=\"4\"/></p:tgtEl><p:attrNameLst><p:attrName>style.visibility</p:attrName></p:attrNameLst></p:cBhvr><p:to><p:strVal val=\"visible\"/></p:to></p:set>"
					+ "<p:anim calcmode=\"lin\" valueType=\"num\"><p:cBhvr><p:cTn id=\"12\" dur=\"500\" fill=\"hold\"/><p:tgtEl><p:spTgt spid=\"4\"/></p:tgtEl><p:attrNameLst><p:attrName>ppt_x</p:attrName></p:attrNameLst></p:cBhvr></p:anim>"
					+ "</p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn><p:prevCondLst><p:cond evt=\"onPrev\" delay=\"0\"><p:tgtEl><p:sldTgt/></p:tgtEl></p:cond></p:prevCondLst>"
					+ "<p:nextCondLst><p:cond evt=\"onNext\" delay=\"0\"><p:tgtEl><p:sldTgt/></p:tgtEl></p:cond></p:nextCondLst></p:seq></p:childTnLst></p:cTn></p:par></p:tnLst></p:timing></p:sld>");
				Part(zip, "ppt/slides/_rels/slide1.xml.rels", Relations(Rel("rId1", "slideLayout", "../slideLayouts/slideLayout1.xml") + Rel("rId2", "notesSlide", "../notesSlides/notesSlide1.xml")));
				Part(zip, "ppt/slides/slide2.xml", "<p:sld " + Ns + "><p:cSld><p:spTree>" + Group() + Title("Second") + "</p:spTree></p:cSld>" + transition + "</p:sld>");
				Part(zip, "ppt/slides/_rels/slide2.xml.rels", Relations(Rel("rId1", "slideLayout", "../slideLayouts/slideLayout1.xml")));
				Part(zip, "ppt/notesSlides/notesSlide1.xml", "<p:notes " + Ns + "><p:cSld><p:spTree>" + Group()
					+ Shape(2, "Notes Placeholder 1", "<p:ph type=\"body\" idx=\"1\"/>", "<a:xfrm><a:off x=\"685800\" y=\"4343400\"/><a:ext cx=\"5486400\" cy=\"4114800\"/></a:xfrm>", "<a:bodyPr/><a:lstStyle/><a:p><a:r><a:rPr lang=\"en-US\"/><a:t>Speaker notes one</a:t></a:r></a:p>")
					+ "</p:spTree></p:cSld></p:notes>");
				Part(zip, "ppt/notesSlides/_rels/notesSlide1.xml.rels", Relations(Rel("rId1", "slide", "../slides/slide1.xml")));
			}
			return path;
		}

		static string Title(string text)
		{
			return Shape(2, "Title 1", "<p:ph type=\"title\"/>", "", "<a:bodyPr/><a:lstStyle/><a:p><a:r><a:rPr lang=\"en-US\"/><a:t>" + text + "</a:t></a:r></a:p>");
		}

		static string Shape(int id, string name, string ph, string spPr, string txBody, string cNvSpPr = "<p:cNvSpPr/>")
		{
			return "<p:sp><p:nvSpPr><p:cNvPr id=\"" + id + "\" name=\"" + name + "\"/>" + cNvSpPr + "<p:nvPr>" + ph + "</p:nvPr></p:nvSpPr><p:spPr>" + spPr + "</p:spPr>"
				+ (txBody == null ? "" : "<p:txBody>" + txBody + "</p:txBody>") + "</p:sp>";
		}

		static string Group()
		{
			return "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";
		}

		static string Three(string xml)
		{
			return xml + xml + xml;
		}

		static string Override(string part, string type)
		{
			return "<Override PartName=\"/ppt/" + part + "\" ContentType=\"application/vnd.openxmlformats-officedocument.presentationml." + type + "+xml\"/>";
		}

		static string Rel(string id, string type, string target)
		{
			return "<Relationship Id=\"" + id + "\" Type=\"" + Rels + type + "\" Target=\"" + target + "\"/>";
		}

		static string Relations(string rels)
		{
			return "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + rels + "</Relationships>";
		}

		static void Part(ZipArchive zip, string name, string xml)
		{
			using (var w = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
				w.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
		}
	}
}
