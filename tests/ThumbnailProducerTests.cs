using System.Drawing;
using System.IO;
using NorvoLix.Converters;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>Job 5: ThumbnailProducer exports each slide through PowerPoint and writes the index and slides pages.</summary>
	public class ThumbnailProducerTests
	{
		[Fact]
		public void ProducesSlideImagesWithNotesPageAndSlideshowPage()
		{
			string output = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			ThumbnailProducer producer = new ThumbnailProducer();
			producer.PresentationPath = PptxFixture.Write(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pptx"));
			producer.OutputDirectory = output;
			producer.IndexHTMLName = "index.html";
			producer.SlidesHTMLName = "slides.html";
			producer.ImageFormat = "PNG";
			// Without OnlyForNextSlides every slide is taken, whatever the start index.
			producer.StartSlideIndex = 2;

			producer.Produce();

			foreach (string image in new[] { "1.PNG", "2.PNG" })
				using (Image slide = Image.FromFile(Path.Combine(output, image)))
					Assert.Equal(new Size(840, 612), slide.Size);
			string index = File.ReadAllText(Path.Combine(output, "index.html"));
			Assert.Contains("<img src=\"1.PNG\" />", index);
			Assert.Contains("<img src=\"2.PNG\" />", index);
			Assert.Contains("Speaker notes one", index);
			Assert.Contains("var p = 2; var k=1;", File.ReadAllText(Path.Combine(output, "slides.html")));
		}

		[Fact]
		public void RangePastTheLastSlideIsRefused()
		{
			ThumbnailProducer producer = new ThumbnailProducer();
			producer.PresentationPath = PptxFixture.Write(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pptx"));
			producer.OutputDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			producer.OnlyForNextSlides = true;
			producer.StartSlideIndex = 1;
			producer.EndSlideIndex = 3;
			TestPaths.CloseWindowsDuring(() => Assert.Throws<PowerPointSupportFileExtException>(() => producer.Produce()));
			Assert.False(Directory.Exists(producer.OutputDirectory));
		}
	}
}
