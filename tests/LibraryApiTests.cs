using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using NorvoLix.Converters;
using NorvoLix.Interfaces;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>
	/// Job 10: the README's library example, call for call, through IFenviTecConverter and
	/// IThumbnailProducer, with the converter's events; and the COM side those events rest on.
	/// </summary>
	public class LibraryApiTests
	{
		[Fact]
		public void ReadmeExampleConvertsAndProducesThroughTheInterfaces()
		{
			Environment.SetEnvironmentVariable("windir", TestPaths.Windir);
			string me = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string output = Path.Combine(me, "out");
			Directory.CreateDirectory(output);
			string deck = PptxFixture.Write(Path.Combine(me, "deck.pptx"));
			List<string> log = new List<string>();

			FenviTecConverter engine = new FenviTecConverter();
			engine.SlideRender += (slide, slides) => log.Add("slide " + slide + " of " + slides);
			engine.RenderDone += () => log.Add("done");

			IFenviTecConverter converter = engine;
			converter.PresentationPath = deck;
			converter.OutputDirectory = output;
			converter.ConvertSlideTransitions = true;
			converter.ConvertSlideAnimation = true;
			converter.GenerateXml = true;
			converter.Convert(Path.Combine(output, "deck.swf"));

			IThumbnailProducer thumbnails = new ThumbnailProducer();
			thumbnails.PresentationPath = deck;
			thumbnails.OutputDirectory = Path.Combine(output, "thumbs");
			thumbnails.ImageFormat = "PNG";
			thumbnails.Produce();

			Assert.Equal(new[] { "slide 1 of 2", "slide 2 of 2", "done" }, log);
			Assert.Equal("FWS", Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(output, "deck.swf")), 0, 3));
			Assert.Contains("<SlidesCount>2</SlidesCount>", File.ReadAllText(Path.Combine(output, "deck.xml")));
			foreach (string file in new[] { "1.PNG", "2.PNG", "index.html", "Slides.html" })
				Assert.True(File.Exists(Path.Combine(output, "thumbs", file)), file);

			// Each method of the COM event interface has the converter's event of its name and
			// signature, which the connection point raises.
			Assert.Equal(typeof(CallBackEventInterface).FullName, typeof(FenviTecConverter).GetCustomAttribute<ComSourceInterfacesAttribute>().Value);
			foreach (MethodInfo method in typeof(CallBackEventInterface).GetMethods())
			{
				EventInfo e = typeof(FenviTecConverter).GetEvent(method.Name);
				Assert.Equal(Array.ConvertAll(method.GetParameters(), p => p.ParameterType), Array.ConvertAll(e.EventHandlerType.GetMethod("Invoke").GetParameters(), p => p.ParameterType));
			}
		}
	}
}
