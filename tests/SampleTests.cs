extern alias sample003;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using FenviTecSampleVB2005NS;
using Xunit;
using Sample003Form = sample003::FenviTecSampleCSharpNS.MainForm;

namespace NorvoLix.Tests
{
	/// <summary>
	/// Jobs 8 and 9: the sample windows (003's MainForm, 004's Form1) filled and clicked as a user
	/// does, on the fixture deck; as Demo, with a wrong user and key typed into 003's licence fields.
	/// </summary>
	[Collection("Windows")]
	public class SampleTests
	{
		const string TrialLink = "http://www.slideconverter.example";

		readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
		readonly string deck;

		public SampleTests()
		{
			Environment.SetEnvironmentVariable("windir", TestPaths.Windir);
			Directory.CreateDirectory(dir);
			deck = PptxFixture.Write(Path.Combine(dir, "deck.pptx"));
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>Runs action while a UI timer closes each window but main that mayClose allows; returns how many it closed.</summary>
		static int Dismissing(Form main, Func<Form, bool> mayClose, Action action)
		{
			int closed = 0;
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
			{
				timer.Tick += delegate
				{
					foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
						if (f != main && mayClose(f))
						{
							f.Close();
							closed++;
						}
				};
				timer.Start();
				action();
			}
			return closed;
		}

		/// <summary>The single path found.</summary>
		static string One(string[] found)
		{
			Assert.Single(found);
			return found[0];
		}

		/// <summary>The slide images at the size the producer exports them, and both pages.</summary>
		static void AssertThumbnails(string folder, string format, string slidesPage)
		{
			foreach (string image in new[] { "1." + format, "2." + format })
				using (Image slide = Image.FromFile(Path.Combine(folder, image)))
					Assert.Equal(new Size(840, 612), slide.Size);
			Assert.Contains("<img src=\"2." + format + "\" />", File.ReadAllText(Path.Combine(folder, "index.html")));
			Assert.Contains("var p = 2; var k=1;", File.ReadAllText(Path.Combine(folder, slidesPage)));
		}

		[Fact]
		public void Sample003ConvertsAsDemoWithTheTypedKeyRefusedAndMakesThumbnails()
		{
			string converted = Path.Combine(dir, "Converted");
			using (Sample003Form form = new Sample003Form())
			{
				form.Show();
				// Choosing the deck names the movie after it and the folder "Converted" beside it.
				Find<TextBox>(form, "PowerPointFileTextBox").Text = deck;
				Assert.Equal(converted, Find<TextBox>(form, "ConvertToDirectoryTextBox").Text);
				Find<Button>(form, "btnMoreOptions").PerformClick();
				Find<TextBox>(form, "tbUser").Text = "someone";
				Find<TextBox>(form, "tbKey").Text = Convert.ToBase64String(new byte[128]);

				// The status window closes itself when the movie is done; the worker's message
				// boxes are closed, and the status window too once the worker has ended (or after
				// three minutes).
				FieldInfo worker = typeof(Sample003Form).GetField("_convertionThread", BindingFlags.NonPublic | BindingFlags.Instance);
				Func<bool> ended = () => worker.GetValue(form) is Thread t && !t.IsAlive;
				DateTime deadline = DateTime.Now.AddMinutes(3);
				Dismissing(form, f => !(f is FenviTecSampleCSharpNS.StatusWindow) || ended() || DateTime.Now > deadline, () =>
				{
					Find<Button>(form, "ConvertFenviTecButton").PerformClick();
					Assert.True(TestPaths.WaitFor(() => { Application.DoEvents(); return ended(); }, 180));
				});

				byte[] swf = File.ReadAllBytes(One(Directory.GetFiles(converted, "deck_??_??_??.swf")));
				Assert.Equal("FWS", Encoding.ASCII.GetString(swf, 0, 3));
				Assert.Equal(swf.Length, BitConverter.ToInt32(swf, 4));
				Assert.Contains(TrialLink, Encoding.ASCII.GetString(swf));
				Assert.False((bool)typeof(Sample003Form).GetField("Full", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
				Assert.True(Find<Button>(form, "ConvertFenviTecButton").Enabled);

				Find<ComboBox>(form, "SelectActionBox").SelectedIndex = 2;
				Dismissing(form, f => true, () => Find<Button>(form, "ConvertThumbnailsButton").PerformClick());
				AssertThumbnails(One(Directory.GetDirectories(converted, "thumbs_??_??_??")), "JPG", "Slides.html");
			}
		}

		[Fact]
		public void Sample004ConvertsToExeWithXmlMakesThumbnailsAndPreviews()
		{
			string converted = Path.Combine(dir, "Converted");
			using (Form1 form = new Form1())
			{
				form.Show();
				// The path typed a character at a time, from its root on.
				foreach (char c in deck)
					Find<TextBox>(form, "pptOpenFilePathTextBox").AppendText(c.ToString());
				Assert.Equal("deck.swf", Find<TextBox>(form, "swfFileNameTextBox").Text);
				Assert.Equal(converted, Find<TextBox>(form, "swfSaveFilePathTextBox").Text);
				Dismissing(form, f => true, () => Find<Button>(form, "convertSwfButton").PerformClick());

				// The movie went into the EXE (player, SWF, trailer); the XML lists both slides.
				byte[] exe = File.ReadAllBytes(Path.Combine(converted, "deck.exe"));
				Assert.Equal(0xFA123456u, BitConverter.ToUInt32(exe, exe.Length - 8));
				int length = BitConverter.ToInt32(exe, exe.Length - 4);
				Assert.Equal("FWS", Encoding.ASCII.GetString(exe, exe.Length - 8 - length, 3));
				XmlDocument xml = new XmlDocument();
				xml.Load(Path.Combine(converted, "deck.xml"));
				Assert.Equal("2", xml.SelectSingleNode("/Slides/SlidesCount").InnerText);

				// No SWF is left for the preview: each button says so in a message box. A movie at
				// folder/name is handed on; Internet Explorer is not on this system.
				string swf = Path.Combine(converted, "deck.swf");
				Assert.False(File.Exists(swf));
				Assert.Equal(3, Dismissing(form, f => true, () =>
				{
					foreach (string button in new[] { "Button1", "Button3", "Button4" })
						Find<Button>(form, button).PerformClick();
				}));
				File.WriteAllBytes(swf, new List<byte>(exe).GetRange(exe.Length - 8 - length, length).ToArray());
				Assert.Throws<Win32Exception>(() => Find<Button>(form, "Button4").PerformClick());

				Find<TabControl>(form, "tabControl1").SelectedIndex = 1;
				Find<ComboBox>(form, "formatsComboBox").SelectedIndex = 2;
				Dismissing(form, f => true, () => Find<Button>(form, "button2").PerformClick());
				AssertThumbnails(One(Directory.GetDirectories(converted, "thumbs_??_??_??")), "GIF", "Slides.html");
			}
		}
	}
}
