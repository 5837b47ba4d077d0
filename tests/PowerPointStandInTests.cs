using System.Drawing;
using System.IO;
using System.Text;
using Microsoft.Office.Core;
using Xunit;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace NorvoLix.Tests
{
	/// <summary>What the converter's loops and exports rest on in the PowerPoint stand-in.</summary>
	public class PowerPointStandInTests
	{
		static PowerPoint.Presentation Open()
		{
			var app = (PowerPoint.Application)Microsoft.VisualBasic.Interaction.CreateObject("PowerPoint.Application");
			string file = PptxFixture.Write(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".pptcopy"));
			return app.Presentations.Open(file, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse);
		}

		[Fact]
		public void TextSlicesJoinBackToTheWholeAndEndEmptyPastTheEnd()
		{
			PowerPoint.TextRange text = Open().Slides[1].Shapes["TextBox 3"].TextFrame.TextRange;
			Assert.Equal(PptxFixture.TextBoxText, text.Text);
			var paragraphs = new StringBuilder();
			for (int i = 1; i <= 2; i++)
			{
				PowerPoint.TextRange paragraph = text.Paragraphs(i, 1);
				var lines = new StringBuilder();
				for (int j = 1; j <= 2; j++)
				{
					PowerPoint.TextRange line = paragraph.Lines(j, 1);
					var runs = new StringBuilder();
					for (int k = 1; runs.Length < line.Text.Length; k++)
						runs.Append(line.Runs(k, 1).Text);
					Assert.Equal(line.Text, runs.ToString());
					lines.Append(line.Text);
				}
				Assert.Equal(paragraph.Text, lines.ToString());
				paragraphs.Append(paragraph.Text);
			}
			Assert.Equal(text.Text, paragraphs.ToString());
			Assert.Equal("", text.Paragraphs(3, 1).Text);
			Assert.Equal("", text.Paragraphs(2, 1).Lines(2, 1).Text);
			Assert.Equal("First line\v", text.Paragraphs(1, 1).Lines(1, 1).Text);
		}

		[Fact]
		public void ExportsWriteTheGivenPathAtTheGivenSize()
		{
			PowerPoint.Slide slide = Open().Slides[1];
			string slidePicture = Path.GetTempFileName();
			slide.Export(slidePicture, "PNG", 300, 225);
			using (Image image = Image.FromFile(slidePicture))
			{
				Assert.Equal(new Size(300, 225), image.Size);
				Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), ((Bitmap)image).GetPixel(80, 110).ToArgb());
			}

			string shapePicture = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			slide.Shapes["TextBox 3"].Export(shapePicture, PowerPoint.PpShapeFormat.ppShapeFormatPNG, 0, 0, PowerPoint.PpExportMode.ppScaleToFit);
			using (var image = (Bitmap)Image.FromFile(shapePicture))
			{
				Assert.Equal(new Size(200, 100), image.Size);
				Assert.Equal(0, image.GetPixel(190, 90).A);
			}
		}
	}
}
