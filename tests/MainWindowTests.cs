using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using FenviTecSampleCSharpNS;
using norvolix.Licensing;
using Xunit;

namespace NorvoLix.Tests
{
	/// <summary>The program's windows on their own, one at a time: their handlers and modal loops.</summary>
	[CollectionDefinition("Windows", DisableParallelization = true)]
	public class WindowsCollection
	{
	}

	/// <summary>
	/// Jobs 2, 3, 4, 6 and 7 from the program's start and its main window, as a user runs them; every
	/// window is closed from a UI timer. Runs as Demo.
	/// </summary>
	[Collection("Windows")]
	public class MainWindowTests
	{
		/// <summary>
		/// Runs body on an STA thread whose UI timer hands every open window to tick; message boxes
		/// (of any thread) are closed. Fails if the windows are not all gone within the time.
		/// </summary>
		static void OnUiThread(int seconds, Action body, Action<Form> tick)
		{
			Exception error = null;
			Thread ui = new Thread(() =>
			{
				using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
				{
					timer.Tick += delegate
					{
						foreach (Form f in new List<Form>(System.Linq.Enumerable.Cast<Form>(Application.OpenForms)))
							if (f.GetType().Name == "MessageBoxForm")
								f.BeginInvoke(new MethodInvoker(f.Close));
							else
								tick(f);
					};
					timer.Start();
					try { body(); }
					catch (Exception e) { error = e; }
				}
			});
			ui.SetApartmentState(ApartmentState.STA);
			ui.IsBackground = true;
			ui.Start();
			Assert.True(ui.Join(seconds * 1000), "a window stayed open");
			if (error != null)
				throw new Exception("on the UI thread", error);
		}

		static T Field<T>(object form, string name)
		{
			return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
		}

		static void Click(object form, string handler)
		{
			form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty });
		}

		/// <summary>Clicks Convert and, with the UI timer still running, waits for the conversion's worker thread to end.</summary>
		static void Convert(MainForm form)
		{
			Click(form, "ConvertSwfButton_Click");
			Thread worker = Field<Thread>(form, "_workConverterThread");
			for (DateTime end = DateTime.Now.AddSeconds(60); worker.IsAlive && DateTime.Now < end; Thread.Sleep(50))
				Application.DoEvents();
		}

		[Fact]
		public void StartAsksForActivationThenShowsTheMainWindowWithTheLicence()
		{
			Assert.Equal(License.LicenseType.Demo, License.CheckAvailableLicense());
			List<string> opened = new List<string>();
			string shown = null;
			OnUiThread(60, Program.Main, f =>
			{
				if (!(f is Registration || f is MainForm))
					return;
				if (!opened.Contains(f.GetType().Name))
					opened.Add(f.GetType().Name);
				if (f is MainForm)
					shown = Field<Label>(f, "registrationStatusLabel").Text;
				f.Close();
			});
			Assert.Equal(new[] { "Registration", "MainForm" }, opened);
			Assert.Equal("Your current license is 'Demo'", shown);
			Assert.Equal(License.LicenseType.Demo, License.CheckAvailableLicense());
		}

		[Fact]
		public void CancelledLicenceUpdateLeavesTheLicenceShown()
		{
			string shown = null;
			OnUiThread(60, () =>
			{
				using (MainForm form = new MainForm("SingleUser"))
				{
					Click(form, "UpdateLicenseButton_Click");
					shown = Field<Label>(form, "registrationStatusLabel").Text;
				}
			}, f => { if (f is Registration) f.Close(); });
			Assert.Equal("Your current license is 'SingleUser'", shown);
		}

		[Fact]
		public void ConvertsWithTheWindowsOptionsToSwfWithThumbnailsAndSlidesPageThenToExe()
		{
			Environment.SetEnvironmentVariable("windir", TestPaths.Windir);
			string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(dir);
			string output = Path.Combine(dir, "Converted");
			int[] frames = null;
			bool stop = false, stopped = false;
			OnUiThread(300, () =>
			{
				using (MainForm form = new MainForm("Demo"))
				{
					form.Show();
					// The output folder and the movie name follow the presentation.
					Field<TextBox>(form, "presentationTextBox").Text = PptxFixture.Write(Path.Combine(dir, "deck.pptx"));
					Field<CheckBox>(form, "zipOutputCheckBox").Checked = true;
					Field<NumericUpDown>(form, "scaleXUpDown").Value = 50;
					Field<NumericUpDown>(form, "scaleYUpDown").Value = 50;
					Field<CheckBox>(form, "loopCheckBox").Checked = true;
					Field<RadioButton>(form, "pngRadioButton").Checked = true;
					Convert(form);
					frames = Field<int[]>(form, "_workSlideFrameIndexes");

					// Each run writes "deck_hh_mm_ss": the next one starts a second later at least.
					Thread.Sleep(1000);
					Field<ComboBox>(form, "actionComboBox").SelectedIndex = 1;
					Convert(form);

					// The status window's Abort stops the next run's worker thread before it writes.
					stop = true;
					Convert(form);
					stopped = !stop && !Field<Thread>(form, "_workConverterThread").IsAlive;
				}
			}, f =>
			{
				if (stop && f is StatusWindow)
				{
					stop = false;
					Click(f, "stopButton_Click");
				}
			});
			Assert.True(stopped);

			// The SWF: compressed, half the slide's 720 × 540 points in twips.
			string swf = Assert.Single(Directory.GetFiles(output, "deck_*.swf"));
			string name = Path.GetFileNameWithoutExtension(swf);
			byte[] movie = File.ReadAllBytes(swf);
			Assert.Equal("CWS", System.Text.Encoding.ASCII.GetString(movie, 0, 3));
			byte[] body = new byte[BitConverter.ToInt32(movie, 4) - 8];
			using (DeflateStream inflate = new DeflateStream(new MemoryStream(movie, 10, movie.Length - 10), CompressionMode.Decompress))
				for (int read = 0; read < body.Length; )
					read += inflate.Read(body, read, body.Length - read);
			vcuaMGUgnJaZHa49hVZ.NodeComparer size = new vcuaMGUgnJaZHa49hVZ.NodeComparer();
			size.Ip7cwIMdi(new BitIO.BinaryDataReader(new MemoryStream(body)));
			Assert.Equal(new[] { 7200, 5400 }, new[] { size.GetRight(), size.GetBottom() });

			// Its thumbnails and its slides page, which names the movie and the slides' frames.
			Assert.True(File.Exists(Path.Combine(output, name + ".thumbs", "1.PNG")));
			Assert.True(File.Exists(Path.Combine(output, name + ".thumbs", "2.PNG")));
			string page = File.ReadAllText(Path.Combine(output, name + ".html"));
			Assert.Contains("src=\"" + name + ".swf\"", page);
			Assert.Contains("var slideFrames = [" + (frames[0] + 1) + "," + (frames[1] + 1) + "];", page);
			Assert.Contains(name + ".thumbs/' + (i + 1) + '.PNG", page);
			Assert.False(File.Exists(Path.Combine(output, "index.html")));

			// The EXE: the player stand-in, the movie and the trailer.
			string exe = Assert.Single(Directory.GetFiles(output, "deck_*.exe"));
			byte[] bytes = File.ReadAllBytes(exe);
			byte[] player = File.ReadAllBytes(Path.Combine(Path.GetDirectoryName(typeof(MainForm).Assembly.Location), "FlashPlayer.exe"));
			Assert.Equal(0xFA123456u, BitConverter.ToUInt32(bytes, bytes.Length - 8));
			Assert.Equal(player.Length + BitConverter.ToInt32(bytes, bytes.Length - 4) + 8, bytes.Length);
			Assert.Equal((byte)'C', bytes[player.Length]);
			Assert.False(File.Exists(Path.ChangeExtension(exe, ".swf")));
		}
	}
}
