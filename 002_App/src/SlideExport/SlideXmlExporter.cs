using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Xml;
using Microsoft.Office.Interop.PowerPoint;
using NorvoLix.Converters;

namespace SlideExport
{
	internal class SlideXmlExporter
	{
		private List<Slide> slides;

		private XmlWriter slidesWriter;

		private FenviTecConverter converter;

		private string outputDirectory;

		private string presentationPath;

		private readonly List<Queue<int>> framesNumbers;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal SlideXmlExporter(List<Slide> slides, List<Queue<int>> framesNumbers, FenviTecConverter converter, string presentationPath)
		{
			this.slides = slides;
			this.converter = converter;
			outputDirectory = converter.OutputDirectory;
			this.presentationPath = presentationPath;
			this.framesNumbers = framesNumbers;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CreateSlidesWriter()
		{
			XmlWriterSettings xmlWriterSettings = new XmlWriterSettings();
			xmlWriterSettings.Encoding = Encoding.UTF8;
			// The output file takes the presentation's base name with an .xml extension in the
			// converter's output directory, and an existing file of that name is overwritten.
			string text = Path.Combine(outputDirectory, Path.GetFileNameWithoutExtension(presentationPath) + ".xml");
			slidesWriter = XmlWriter.Create(text, xmlWriterSettings);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void WriteSlides()
		{
			slidesWriter.WriteStartElement("Slides");
			slidesWriter.WriteElementString("SlidesCount", slides.Count.ToString());
			int num = 0;
			foreach (Slide item in slides)
			{
				// Slide elements are numbered from 1 while Shape elements below are numbered from
				// 0.
				slidesWriter.WriteStartElement("Slide" + (num + 1));
				slidesWriter.WriteStartElement("Transitions");
				slidesWriter.WriteElementString("Transition", item.SlideShowTransition.EntryEffect.ToString());
				slidesWriter.WriteEndElement();
				slidesWriter.WriteStartElement("Animations");
				foreach (Effect item2 in item.TimeLine.MainSequence)
				{
					slidesWriter.WriteStartElement("Effect");
					if (item2.EffectType != Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectMediaPlay && item2.EffectType != Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectMediaStop && item2.EffectType != Microsoft.Office.Interop.PowerPoint.MsoAnimEffect.msoAnimEffectMediaPause)
					{
						// One queued frame number is consumed per non-media effect, so the queue
						// for slide num must hold exactly as many entries as there are such
						// effects, in sequence order. If there are fewer, Dequeue throws, and
						// Export catches and prints the exception, leaving the XML incomplete.
						slidesWriter.WriteAttributeString("frameNumber", framesNumbers[num].Dequeue().ToString());
					}
					slidesWriter.WriteValue(item2.EffectType.ToString());
					slidesWriter.WriteEndElement();
				}
				slidesWriter.WriteEndElement();
				slidesWriter.WriteStartElement("Shapes");
				int num2 = 0;
				foreach (Shape shape in item.Shapes)
				{
					slidesWriter.WriteStartElement("Shape" + num2);
					slidesWriter.WriteElementString("Type", shape.Type.ToString());
					if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
					{
						try
						{
							// Vertical tab is used as the in-paragraph line break in text ranges,
							// so it is turned into a newline for the XML. If reading the text
							// throws, the Content element is omitted.
							string text = shape.TextFrame.TextRange.Text.Replace("\v", "\n");
							slidesWriter.WriteElementString("Content", text);
						}
						catch
						{
						}
					}
					else
					{
						slidesWriter.WriteElementString("Content", shape.Name);
					}
					slidesWriter.WriteEndElement();
					num2++;
				}
				slidesWriter.WriteEndElement();
				slidesWriter.WriteEndElement();
				num++;
			}
			slidesWriter.WriteEndElement();
			// Closing happens only on the success path. If WriteSlides throws, the writer is left
			// open.
			CloseSlidesWriter();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CloseSlidesWriter()
		{
			slidesWriter.Flush();
			slidesWriter.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Export()
		{
			try
			{
				CreateSlidesWriter();
				WriteSlides();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}
	}
}
