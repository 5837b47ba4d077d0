namespace NorvoLix.Converters
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Reflection;
	using System.Threading;
	using System.Windows.Forms;
	using System.Xml;
	using global::NorvoLix.Converters.Utilities;
	using global::NorvoLix.Converters.Utilities.Sound;
	using global::NorvoLix.Interfaces;
	using global::norvolix.Licensing;
	using global::NorvoLix.Utils;
	using global::ImageProcessing;
	using global::App.Resources;
	using global::SlideAnimation;
	using global::SlideExport;
	using global::Tree.Core;
	using global::hVF43nNKKIEr4WYj7ur;
	using global::j6ijDNjxnyarhpxCYDG;
	using global::AAyKqtjZ3XEw9xhxxMD;
	using Microsoft.Office.Core;
	using Microsoft.Office.Interop.PowerPoint;
	using Microsoft.Win32;
	using SO = System.Object;
	using CSOP = NorvoLix.Converters.FenviTecConverter.ConvertionOption;
	using CSE = NorvoLix.Converters.FenviTecConverter;
	using System.Drawing;
	using System.Globalization;
	using System.Runtime.InteropServices;

	#region IFenviTecConverter Members
	[ComVisible(true),
	ComSourceInterfaces(typeof(CallBackEventInterface)),
	Guid("649E82A9-735E-47da-8F13-2B54F7041E0A"),
	ClassInterface(ClassInterfaceType.None)]
	public partial class FenviTecConverter : IFenviTecConverter
	{
		// General properties of the converter
		/// <summary>
		/// Indicates whether swf must download flash embedded font
		/// </summary>
		public bool EmbedFont
		{
			get => embedFont;
			set => embedFont = value;
		}

		/// <summary>
		/// Transmits additional params for audio converting
		/// </summary>
		public AudioProperties AudioProperties { get; set; } = new AudioProperties();

		/// <summary>
		/// Frame indexes of each rendered slide in the swf file
		/// </summary>
		public int[] SlideFrameIndexes => slideFrameIndexes?.ToArray() ?? new int[0];

		/// <summary>
		/// Indicates whether animation should be played automatically without user interaction
		/// </summary>
		public bool IsAnimationAutomated
		{
			get => isAnimationAutomated;
			set => isAnimationAutomated = value;
		}

		/// <summary>
		/// Allows to change animation delay for diagrams etc.
		/// </summary>
		public ushort DefaultAnimationDelay { get; set; }

		/// <summary>
		/// Indicates whether files of swf must be converted to zip
		/// </summary>
		public bool ZippedOut { get; set; }

		/// <summary>
		/// Quality of images comparessing, from 0 to 2
		/// </summary>
		public int ImageQuality
		{
			get => imageQuality;
			set
			{
				// The valid range is 0..MaxImageQuality inclusive, that is 0, 1 or 2.
				if (value < 0 || value > MaxImageQuality)
				{
					throw new Exception($"Image quality value must be in range from 0 to {MaxImageQuality}");
				}

				imageQuality = value;
			}
		}

		/// <summary>
		/// Max image quality
		/// </summary>
		public static int MaxImageQuality { get; } = 2;

		/// <summary>
		/// Animation will be shown on SWF
		/// </summary>
		public bool ConvertSlideAnimation { get; set; }

		/// <summary>
		/// Effects are added between slides
		/// </summary>
		public bool ConvertSlideTransitions { get; set; }

		/// <summary>
		/// Slideshow will be packed into an executable file
		/// </summary>
		public bool ConvertToExe
		{
			get => convertToExe;
			set => convertToExe = value;
		}

		/// <summary>
		/// Effects will start on click
		/// </summary>
		public bool EffectOnClick { get; set; }

		/// <summary>
		/// XML file will be generated
		/// </summary>
		public bool GenerateXml
		{
			get => generateXml;
			set => generateXml = value;
		}

		/// <summary>
		/// Slide range will be used for conversion
		/// </summary>
		public bool OnlyForNextSlides
		{
			get => onlyForNextSlides;
			set => onlyForNextSlides = value;
		}

		/// <summary>
		/// Output directory
		/// </summary>
		public string OutputDirectory { get; set; }

		/// <summary>
		/// Presentation will be played in a circle
		/// </summary>
		public bool PlayCircle
		{
			get => playCircle;
			set => playCircle = value;
		}

		/// <summary>
		/// PPT-file path
		/// </summary>
		public string PresentationPath
		{
			get => presentationPath;
			set => presentationPath = value;
		}

		/// <summary>
		/// Output presentation width
		/// </summary>
		public float ScaleX
		{
			get => scaleX;
			set => scaleX = value;
		}

		/// <summary>
		/// Output presentation height
		/// </summary>
		public float ScaleY
		{
			get => scaleY;
			set => scaleY = value;
		}

		/// <summary>
		/// Indicates whether each slide should be converted to separate SWF
		/// </summary>
		public bool SeparateSlides { get; set; }

		/// <summary>
		/// Pause between slides
		/// </summary>
		public int SlideToSlidePause { get; set; }

		/// <summary>
		/// Slideshow will be displayed with dark edges in a swf-player
		/// </summary>
		public bool SlideToSlideMode { get; set; }

		/// <summary>
		/// First slide index of the slide range
		/// </summary>
		public int StartSlideIndex
		{
			get => startSlideIndex;
			set => startSlideIndex = value;
		}

		/// <summary>
		/// Last slide index of the slide range
		/// </summary>
		public int EndSlideIndex
		{
			get => endSlideIndex;
			set => endSlideIndex = value;
		}

		/// <summary>
		/// Navigation panel will be hidden on a swf-player
		/// </summary>
		public bool HideNavigationPanel
		{
			get => hideNavigationPanel;
			set => hideNavigationPanel = value;
		}

		/// <summary>
		/// Size of the slide
		/// </summary>
		/// <returns></returns>
		internal Size GetSlideSize() => new Size((int)presentation.PageSetup.SlideWidth, (int)presentation.PageSetup.SlideHeight);

		internal static ConverterVersion installedVersion;

		internal static ExportFormatVersion exportVersion;

		/// <summary>
		/// Check available license
		/// </summary>
		/// <returns></returns>
		private bool CheckLicense()
		{
			// This returns true when the license is neither MultiUser nor SingleUser, and also
			// after the check throws. ConvertSlides adds the trial image when it is true.
			try
			{
				var license = License.CheckAvailableLicense();
				if (license != License.LicenseType.MultiUser && license != License.LicenseType.SingleUser)
				{
					return true;
				}

				return false;
			}
			catch (System.Exception ex)
			{
				// After the message is shown, control falls through to return true.
				MessageBox.Show("License file is damaged." + ex.Message, "Warning");
			}

			return true;
		}

		internal bool GetPreparedFlag() => isPrepared;

		internal void SetPreparedFlag(bool value) => isPrepared = value;

		internal bool GetRenderDoneAttached() => renderDoneAttached;

		internal DocumentFonts GetDocumentFonts() => documentFonts;

		private void SetDocumentFonts(DocumentFonts value) => documentFonts = value;

		internal SlideXmlExporter GetSlideXmlWriter() => slideXmlWriter;

		private void SetSlideXmlWriter(SlideXmlExporter value) => slideXmlWriter = value;

		/// <summary>
		/// A frame rate of 0 falls back to 25.
		/// </summary>
		internal int GetFrameRate() => frameRate != 0 ? frameRate : 25;

		internal void SetFrameRate(int value) => frameRate = value;

		/// <summary>
		/// Slides of PPT-file
		/// </summary>
		internal List<Slide> GetSlideList() => slides;

		private void SetSlideList(List<Slide> value) => slides = value;

		internal Presentation GetPresentation() => presentation;

		internal void SetPresentation(Presentation value)
		{
			// The presentation is replaced only when it differs and no PresentationClosing handler
			// sets Cancel. PresentationChanged is raised only after the field is updated.
			if (presentation != value && RaisePresentationClosing(presentation, value))
			{
				presentation = value;
				RaisePresentationChanged(presentation);
			}
		}

		internal bool GetAnimateLastSlide() => animateLastSlide;

		internal void SetAnimateLastSlide(bool value) => animateLastSlide = value;

		/// <summary>
		/// Instance of .NET PowerPoint object
		/// </summary>
		private Presentation presentation;

		/// <summary>
		/// Instance of COM PowerPoint object
		/// </summary>
		private Microsoft.Office.Interop.PowerPoint.Application application;

		/// <summary>
		/// Converter license unser name
		/// </summary>
		public string LicenseUser
		{
			set => licenseUser = value;
		}

		/// <summary>
		/// Converter license key
		/// </summary>
		public string LicenseKey
		{
			set => licenseKey = value;
		}

		private DateTime? conversionStartTime;

		private bool conversionFailed;

		private Microsoft.Office.Interop.PowerPoint.Shape masterTitleShape;

		private string masterTitleText;

		private Microsoft.Office.Interop.PowerPoint.Shape masterFooterShape;

		private Microsoft.Office.Interop.PowerPoint.Shape masterDateShape;

		private string masterFooterText;

		private float scaleX = 100;

		private float scaleY = 100;

		/// <summary>
		/// Indicates whether the presentation file is a zip package
		/// </summary>
		private bool isPptxPackage;

		/// <summary>
		/// Indicates if fonts should be embedded
		/// </summary>
		private bool embedFont = true;

		/// <summary>
		/// Temporary files of the conversion
		/// </summary>
		private TemporaryFiles tempFiles;

		private string fileToWriteTo;

		private int frameRate = 25;

		private string masterDateText;

		private string licenseKey = string.Empty;

		private string licenseUser = string.Empty;

		private List<string> slideLinkNames = new List<string>();

		private List<string> slideNoteNames = new List<string>();

		/// <summary>
		/// Xml document of each slide
		/// </summary>
		private readonly List<XmlDocument> slideXmlDocuments = new List<XmlDocument>();

		/// <summary>
		/// End slide number of the current file
		/// </summary>
		private int endSlideIndex = 0;

		/// <summary>
		/// Slides PPT-file
		/// </summary>
		private List<Slide> slides;

		/// <summary>
		/// Map between slide index and frame index in swf
		/// </summary>
		internal List<Queue<int>> frameQueues = new List<Queue<int>>();

		/// <summary>
		/// Indicates if xml file should be generated
		/// </summary>
		private bool generateXml;

		/// <summary>
		/// Indicates if animation should be played automatically
		/// </summary>
		private bool isAnimationAutomated = false;

		/// <summary>
		/// Indicates if only the slide range should be converted
		/// </summary>
		private bool onlyForNextSlides;

		/// <summary>
		/// Indicates if circle playing should be used
		/// </summary>
		private bool playCircle = false;

		/// <summary>
		/// Path of the presentation
		/// </summary>
		private string presentationPath;

		/// <summary>
		/// Indicates if the navigation panel should be hidden
		/// </summary>
		private bool hideNavigationPanel;

		/// <summary>
		/// Indicates that the last slide was converted
		/// </summary>
		private bool lastSlideConverted;

		/// <summary>
		/// Frame indexes of the rendered slides
		/// </summary>
		private List<int> slideFrameIndexes;

		/// <summary>
		/// Indicates if we convert to exe
		/// </summary>
		private bool convertToExe;

		/// <summary>
		/// Indicates that the RenderDone handler is attached
		/// </summary>
		private readonly bool renderDoneAttached;

		/// <summary>
		/// Dtart slide number of the current file
		/// </summary>
		private int startSlideIndex = 0;

		/// <summary>
		/// Indicates if the last slide has animations to convert
		/// </summary>
		private bool animateLastSlide;

		private bool isPrepared;

		private DocumentFonts documentFonts;

		private SlideXmlExporter slideXmlWriter;

		/// <summary>
		/// FenviTecConverter contructor
		/// </summary>
		public FenviTecConverter()
		: this(Directory.GetCurrentDirectory())
		{
		}

		/// <summary>
		/// FenviTecConverter contructor
		/// </summary>
		/// <param name="outputDirectory">Full path to output directory.</param>
		public FenviTecConverter(string outputDirectory)
		{
			try
			{
				// CurVer holds a value such as "PowerPoint.Application.16". The two characters
				// after the last dot give 16. A missing key, fewer than two characters after the
				// dot, or a non-numeric value all surface as PowerPointNotInstalledException.
				var currentVer = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Classes\\PowerPoint.Application\\CurVer")
				                     .GetValue("")
				                     .ToString();

				var version = int.Parse(currentVer.Substring(currentVer.LastIndexOf('.') + 1, 2));
				// This is static, so the most recently constructed converter sets it for every
				// instance.
				installedVersion = (ConverterVersion)version;
			}
			catch
			{
				throw new PowerPointNotInstalledException();
			}

			OutputDirectory = outputDirectory;
			// The empty handler keeps RenderDone non-null for this instance unless a caller
			// removes it.
			RenderDone += RenderDoneFun;
			renderDoneAttached = true;
			SetSlideList(new List<Slide>());
		}

		/// <summary>
		/// Method which handles RenderDone Event
		/// </summary>
		private void RenderDoneFun()
		{
		}

		/// <summary>
		/// Name of the file to write to
		/// </summary>
		public string FileToWriteTo
		{
			get => fileToWriteTo;
			set => fileToWriteTo = value;
		}

		/// <summary>
		/// Gets array of XmlDocument objects contains xml images for each slide
		/// </summary>
		internal List<XmlDocument> GetSlideXmlDocuments() => slideXmlDocuments;

		internal bool GetIsPptxPackage() => isPptxPackage;

		internal TemporaryFiles GetTempFiles() => tempFiles;

		internal DateTime? GetConversionStartTime() => conversionStartTime;

		internal Microsoft.Office.Interop.PowerPoint.Shape GetMasterTitleShape() => masterTitleShape;

		internal Microsoft.Office.Interop.PowerPoint.Shape GetMasterFooterShape() => masterFooterShape;

		internal Microsoft.Office.Interop.PowerPoint.Shape GetMasterDateShape() => masterDateShape;

		internal string GetMasterTitleText() => masterTitleText;

		internal string GetMasterDateText() => masterDateText;

		internal string GetMasterFooterText() => masterFooterText;

		internal List<string> GetSlideLinkNames() => slideLinkNames;

		internal List<string> GetSlideNoteNames() => slideNoteNames;

		/// <summary>
		/// Main conversion method(Uses for creating of a new thread, which does all of the work)
		/// </summary>
		public void Convert(string fileToWriteTo)
		{
			//create a new object and copy the ppt file to a temporary folder(so that when
			//office's temp check run later, it won't freak out)

			tempFiles = new TemporaryFiles();
			conversionStartTime = DateTime.Now;
			conversionFailed = false;

			try
			{
				try
				{
					//connect to PPT app and open the presentation
					try
					{
						try
						{
							// Any failure keeps only its message. The outer catch writes it to the
							// console and sets conversionFailed, so nothing is thrown to the
							// caller.
							application = (Microsoft.Office.Interop.PowerPoint.Application)Microsoft.VisualBasic.Interaction.CreateObject("PowerPoint.Application");
						}
						catch (System.Exception ex)
						{
							throw new System.Exception(ex.Message);
						}

						string tmpPath = tempFiles.GetNewName("pptcopy");
						File.Copy(PresentationPath, tmpPath);

						try
						{
							// The temporary copy is opened rather than PresentationPath, with no
							// window.
							SetPresentation(application.Presentations.Open(tmpPath,
								MsoTriState.msoFalse,
								MsoTriState.msoFalse,
								MsoTriState.msoFalse));
						}
						catch (System.Exception exc)
						{
							throw new System.Exception(exc.Message);
						}

						ResetSlideSize();

						// Office2007 is chosen for version "12.0" with a zip file, for "14.0"
						// always, or for a higher version with a zip file; every other case is
						// Office2003. Because of short-circuiting, IsZipPackage is not called for
						// "14.0", so isPptxPackage keeps its earlier value. InvariantCulture lets
						// "16.0" parse under any locale decimal separator.
						if ((application.Version == "12.0" && IsZipPackage(tmpPath)) || application.Version == "14.0"
						    || (double.Parse(application.Version, CultureInfo.InvariantCulture) > 14 && IsZipPackage(tmpPath)))
						{
							exportVersion = ExportFormatVersion.Office2007;
							UnpackPresentationXml();
						}
						else
						{
							exportVersion = ExportFormatVersion.Office2003;
						}
					}
					catch (System.Exception openEx)
					{
						throw new System.Exception(openEx.Message);
					}

					slideMasterHelper = new SlideMasterHelper(presentation.Slides);

					// Looping in the presentation can only turn playCircle on; it never turns it
					// off.
					if (presentation.SlideShowSettings.LoopUntilStopped == MsoTriState.msoTrue)
					{
						playCircle = true;
					}

					SlideMasterHelper.ReadMasterPlaceholders(presentation.SlideMaster, ref masterTitleText, ref masterDateText, ref masterFooterText, ref masterTitleShape, ref masterFooterShape,
					                                         ref masterDateShape);

					// This relies on conversionStartTime having been set at the start of Convert.
					// The master placeholder text must be read first, because the title and footer
					// text are passed in here.
					slideLinkNames = SlideMasterHelper.CollectSlideLinkNames(presentation, masterTitleText, conversionStartTime.Value);
					slideNoteNames = SlideMasterHelper.CollectSlideNoteNames(presentation, masterFooterText);

					// The range is forced to valid values: 0..0 becomes 1..1, and 5..3 becomes
					// 5..5.
					if (onlyForNextSlides)
					{
						if (startSlideIndex <= 0)
							startSlideIndex = 1;
						if (endSlideIndex <= 0)
							endSlideIndex = 1;
						if (startSlideIndex > endSlideIndex)
							endSlideIndex = startSlideIndex;
					}

					if (SeparateSlides)
					{
						int slideSeqIndex = 0;
						int renderedSlidesCount = 0;

						foreach (Slide slide in GetPresentation().Slides)
						{
							slideSeqIndex++;
							var slideList = new List<Slide>();
							if (onlyForNextSlides)
							{
								if (slide.SlideIndex >= startSlideIndex && slide.SlideIndex <= endSlideIndex)
								{
									slideList.Add(slide);
								}

								// The flag is set once the number of rendered slides equals the
								// range size. For the range 2..4 that happens at slide 4, so
								// Slide4.swf is the call that raises the final events.
								renderedSlidesCount += slideList.Count;
								if (renderedSlidesCount == endSlideIndex - startSlideIndex + 1)
								{
									lastSlideConverted = true;
								}
							}
							else
							{
								slideList.Add(slide);
							}

							// Each file is named by the slide's position in the presentation,
							// counting skipped slides too, so the range 3..4 gives Slide3.swf and
							// Slide4.swf.
							string filePath = Path.Combine(Path.GetDirectoryName(fileToWriteTo),					"Slide" + slideSeqIndex + ".swf");

							// lastSlideConverted must be set before ConvertSlides, because that
							// call reads it to decide whether to raise SlidesPreparationDone and
							// RenderDone.
							if (slideSeqIndex == GetPresentation().Slides.Count)
							{
								lastSlideConverted = true;
							}

							// Slides outside the range produce an empty list; ConvertSlides throws
							// on an empty list, so they are skipped here.
							if (slideList.Count != 0)
							{
								ConvertSlides(slideList, filePath);
							}
						}
					}
					else
					{
						var slidesList = new List<Slide>();
						foreach (Slide slide in GetPresentation().Slides)
						{
							if (onlyForNextSlides)
							{
								if (slide.SlideIndex >= startSlideIndex && slide.SlideIndex <= endSlideIndex)
								{
									slidesList.Add(slide);
								}
							}
							else
							{
								slidesList.Add(slide);
							}
						}

						SetSlideList(slidesList);
						ConvertSlides(GetSlideList(), fileToWriteTo);
					}
				}
				catch (System.Exception ex)
				{
					// Failures are not rethrown; callers must read conversionFailed to learn
					// whether output was produced.
					conversionFailed = true;
					Console.WriteLine(ex);
				}
			}
			finally
			{
				if (GetPresentation() != null)
				{
					GetPresentation().Close();
				}

				// PowerPoint is quit only when no other presentation is open in it, so an instance
				// that holds other open presentations is left running.
				if (application != null && application.Presentations.Count == 0)
				{
					application.Quit();
				}

				// Cleanup runs after the copy is closed, because the open presentation keeps the
				// copied file in use.
				tempFiles.CleanUp();
			}

			// This is reached only when no exception escapes the finally block.
			conversionStartTime = null;
		}

		/// <summary>
		/// Reassigns the slide size of the presentation
		/// </summary>
		private void ResetSlideSize()
		{
			presentation.PageSetup.SlideWidth = presentation.PageSetup.SlideWidth;
			presentation.PageSetup.SlideHeight = presentation.PageSetup.SlideHeight;
		}

		/// <summary>
		/// Unpack PPTX file to export Xml Slides
		/// </summary>
		private void UnpackPresentationXml()
		{
			try
			{
				// Entries that carry a file name are written under a fresh temp folder. Entries
				// whose full path resolves outside that folder are skipped.
				string folder = tempFiles.GetNewName("unpptx");
				Directory.CreateDirectory(folder);
				string folderRoot = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;

				PackageReader zipS = new PackageReader(File.OpenRead(presentationPath));
				PackageEntry thisEntry;
				while ((thisEntry = zipS.GetNextEntry()) != null)
				{
					string fileName = Path.GetFileName(thisEntry.GetEntryName());
					// Directory entries have no file name and are skipped; their folders are
					// created when a file inside them is written.
					if (string.Empty != fileName)
					{
						string newFilePath = folder + Path.DirectorySeparatorChar + thisEntry.GetEntryName();
						// This removes a space that follows a backslash in the combined path
						// before it is resolved.
						newFilePath = newFilePath.Replace("\\ ", "\\");
						newFilePath = Path.GetFullPath(newFilePath);
						if (!newFilePath.StartsWith(folderRoot, StringComparison.OrdinalIgnoreCase))
						{
							continue;
						}

						string newFileDir = Path.GetDirectoryName(newFilePath);
						if (!Directory.Exists(newFileDir))
						{
							Directory.CreateDirectory(newFileDir);
						}

						FileStream fi = File.Create(newFilePath);
						int bytesRead = 2048;
						byte[] buf = new byte[bytesRead];
						while (true)
						{
							bytesRead = zipS.Read(buf, 0, buf.Length);
							if (bytesRead <= 0)
							{
								break;
							}

							fi.Write(buf, 0, bytesRead);
						}

						fi.Close();
					}
				}

				zipS.Close();

				//Load XML slides
				slideXmlDocuments.Clear();

				// Slide i is expected at ppt/slides/slide{i}.xml for i from 1 to the slide count.
				// Any failure, here or while unpacking, is swallowed, and slideXmlDocuments keeps
				// only what was loaded before it.
				int nSlideCount = presentation.Slides.Count;
				for (int i = 1; i <= nSlideCount; i++)
				{
					string slideXml = Path.Combine(folder, "ppt", "slides", "slide" + i + ".xml");
					XmlDocument slideXmlDoc = new XmlDocument();
					slideXmlDoc.Load(slideXml);

					slideXmlDocuments.Add(slideXmlDoc);
				}
			}
			catch { }
		}

		/// <summary>
		/// Converting of Flash files
		/// </summary>
		/// <param name="slides">List of slides</param>
		/// <param name="e">Output filename</param>
		private void ConvertSlides(List<Slide> slides, string e)
		{
			if (slides.Count == 0)
			{
				throw new System.Exception("No slides found in the presentation");
			}

			// The handler is added on every call, so with SeparateSlides it is added once per
			// converted slide. Without it the Invoke calls below would throw on a null event.
			SlidesPreparationDone += OnSlidesPreparationDone;

			// The last slide is animated only when its main sequence has effects and animation
			// conversion is on.
			animateLastSlide = (slides[slides.Count - 1].TimeLine.MainSequence.Count > 0) && ConvertSlideAnimation;

			// The scales are percentages and the result is truncated. A 720x540 slide at 50/50
			// gives 360x270.
			System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(0, 0, (int)(presentation.PageSetup.SlideWidth * scaleX / 100),
			                                           (int)(presentation.PageSetup.SlideHeight * scaleY / 100));

			TransitionContext context = new TransitionContext(rectangle, !hideNavigationPanel, isAnimationAutomated, ZippedOut);

			bool slidesPPServiceItemCreated = true;
			bool isLastSlide = false;
			int slideNum = 1;

			SetDocumentFonts(new DocumentFonts(slides, this));

			ConversionContext.Initialize(1);

			foreach (Slide slide in slides)
			{
				// The master canvas, with the optional trial image, is built only in the first
				// iteration. The image is fitted to 95% of its size, so 200x100 gives 190x95, and
				// it is placed against the bottom edge of the bounds.
				if (slidesPPServiceItemCreated)
				{
					var masterCanvas = new ChainNode(context, false, 0);
					if (CheckLicense())
					{
						System.Drawing.Size maxSize = new System.Drawing.Size(
							(int)(ButtonArtwork.GetTrialImage().Width * 0.95),
							(int)(ButtonArtwork.GetTrialImage().Height * 0.95)
							);

						// A hotspot shows its image in every state and is clicked through to the link;
						// a picture of this constructor would take no image and draw nothing.
						var logoTexts = new SlideObject(
							ObjectKind.Hotspot,
							context,
							ImageResizer.FitImage(ButtonArtwork.GetTrialImage(), maxSize),
							null,
							null,
							0,
							context.GetBounds().Bottom - maxSize.Height,
							false);
						logoTexts.AddTextEvent(tlrW5Q4c851LwqUm8D0.ElementKind.Hyperlink, "http://www.slideconverter.example",
							"_blank");
						masterCanvas.GetChildren().Add(logoTexts);
					}

					context.pYXb10A1g().Append(masterCanvas);
				}

				if (slides.Count == slideNum)
				{
					isLastSlide = true;
				}

				ConversionContext header = new ConversionContext(this, context, slide,
				                                                 rectangle, slidesPPServiceItemCreated,
				                                                 isLastSlide,
				                                                 slideNum,
				                                                 frameRate);

				// Handlers are attached before Render so that its progress events reach the
				// subscribers.
				header.ShapeRendered += OnShapeRender;
				header.SlideTransitionRendered += OnSlideTransitionRender;
				header.ShapeEffectRendered += OnShapeEffectRender;
				header.TextRendered += OnTextRender;
				OnSlideRender(slideNum, slides.Count);
				header.Render();

				if (slidesPPServiceItemCreated)
				{
					slidesPPServiceItemCreated = false;
				}

				// With SeparateSlides only the current slide's frame queue is kept, so the XML
				// written next to each swf describes that slide alone.
				if (SeparateSlides)
					frameQueues.Clear();


				if (header.GetFrameQueue() != null)
				{
					frameQueues.Add(header.GetFrameQueue());
				}

				slideNum++;
			}

			// Fonts are embedded after every slide is rendered, because DocumentFonts is built
			// from the whole list.
			context.EmbedFonts(GetDocumentFonts().GetFontData());

			slideFrameIndexes = context.GetSlideFrameIndexes();

			// With SeparateSlides this fires only in the call that handles the last slide of the
			// range or presentation. Otherwise it fires once, after all slides are prepared.
			if (!SeparateSlides)
			{
				SlidesPreparationDone.Invoke();
			}
			else if (lastSlideConverted)
			{
				SlidesPreparationDone.Invoke();
			}

			// The swf must be saved before the XML export and BuildExecutable run; BuildExecutable
			// returns without output when the swf file does not exist.
			context.Save(e);

			if (generateXml)
			{
				string swfFileName = Path.GetFileName(e);

				SetSlideXmlWriter(new SlideXmlExporter(slides, frameQueues, this, swfFileName));

				GetSlideXmlWriter().Export();
			}

			if (convertToExe)
			{
				BuildExecutable(e, OutputDirectory + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(e) + ".exe");
			}

			if (RenderDone != null && !SeparateSlides)
			{
				RenderDone();
			}
			else if (RenderDone != null && lastSlideConverted)
			{
				RenderDone();
			}
		}

		private static string GetAssemblyDirectory()
		{
			return
				Path.GetDirectoryName(
					Assembly.GetExecutingAssembly().Location);
		}

		/// <summary>
		/// Construction of an executable file
		/// </summary>
		/// <param name="swfFile">Swf file</param>
		/// <param name="exeFile">Exe file</param>
		internal void BuildExecutable(string swfFile, string exeFile)
		{
			try
			{
				string exe = Path.Combine(GetAssemblyDirectory(), "FlashPlayer.exe");

				if (!File.Exists(swfFile))
				{
					return;
				}

				if (!File.Exists(exe))
				{
					return;
				}

				// A name that is taken gets "_copy" appended until it is free: Show.exe, then
				// Show_copy.exe, then Show_copy_copy.exe. The new name is always placed in
				// OutputDirectory, whatever folder exeFile named.
				while (File.Exists(exeFile))
				{
					exeFile = OutputDirectory + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(exeFile) + "_copy" + ".exe";
				}

				using (FileStream fsOutExe = File.OpenWrite(exeFile))
				{
					using (FileStream fsSwf = File.OpenRead(swfFile))
					{
						using (FileStream fsFlashPlayer = File.OpenRead(exe))
						{
							//copy Flash to OutExe
							byte[] buff = new byte[(int)fsFlashPlayer.Length];
							fsFlashPlayer.Read(buff, 0, (int)fsFlashPlayer.Length);
							fsOutExe.Write(buff, 0, buff.Length);

							//copy swf to OutExe
							buff = new byte[(int)fsSwf.Length];
							fsSwf.Read(buff, 0, (int)fsSwf.Length);
							fsOutExe.Write(buff, 0, buff.Length);

							//trailer marker
							fsOutExe.Write(BitConverter.GetBytes(4195497046u), 0, 4);

							uint length = (uint)fsSwf.Length;

							fsOutExe.Write(BitConverter.GetBytes(length), 0, 4);
							fsOutExe.Flush();
						}
					}
				}

				// The swf is deleted once it is inside the executable, so only the .exe is left in
				// the output folder.
				File.Delete(swfFile);
			}
			catch (FileNotFoundException fe)
			{
				throw fe;
			}
			catch (System.Exception exc)
			{
				throw exc;
			}
		}


		/// <summary>
		/// Event thrown for each slide rendering
		/// </summary>
		public event SlideRenderHandler SlideRender;

		/// <summary>
		/// Method invoked to process SlideRender event
		/// </summary>
		private void OnSlideRender(int e, int @as)
			=> SlideRender?.Invoke(e, @as);

		/// <summary>
		/// Event thrown when rendering is done
		/// </summary>
		public event RenderDoneHandler RenderDone;

		/// <summary>
		/// Event thrown when SlidesPreparationsDone event fires
		/// </summary>
		public event SlidesPreparationDoneHandler SlidesPreparationDone;

		/// <summary>
		/// Event thrown at each shape render
		/// </summary>
		public event ShapeRenderHandler ShapeRender;

		/// <summary>
		/// Evet has been raise while rendering shape
		/// </summary>
		private void OnShapeRender(int e, int @as, string by)
			=> ShapeRender?.Invoke(e, @as, by);

		/// <summary>
		/// Event thrown at each text render
		/// </summary>
		public event TextRenderHandler TextRender;

		/// <summary>
		/// Method invoked to process render text
		/// </summary>
		private void OnTextRender(string e)
			=> TextRender?.Invoke(e);

		/// <summary>
		/// Event thrown when effect render
		/// </summary>
		public event ShapeEffectRenderHandler ShapeEffectRender;

		/// <summary>
		/// Method invoked to process render shape effect
		/// </summary>
		private void OnShapeEffectRender(string e) => ShapeEffectRender?.Invoke(e);

		/// <summary>
		/// Event thrown when Slide transition
		/// </summary>
		public event SlideTransitionHandler SlideTransitionRender;

		/// <summary>
		/// Method invoked when transition render 
		/// </summary>
		private void OnSlideTransitionRender(string e) => SlideTransitionRender?.Invoke(e);


		/// <summary>
		/// Event object implementation of render shapes
		/// </summary>
		public delegate void ShapeRenderHandler(int currentShape, int totalShapes, string shapeInfo);

		/// <summary>
		/// Event object implementation of render shape effects
		/// </summary>
		public delegate void ShapeEffectRenderHandler(string effectInfo);

		/// <summary>
		/// Event object implementation of render slide animations
		/// </summary>
		public delegate void SlideTransitionHandler(string transitionInfo);

		/// <summary>
		/// Event object implementation of render text
		/// </summary>
		public delegate void TextRenderHandler(string textInfo);

		/// <summary>
		/// Event object implementation of render slide handler
		/// </summary>
		public delegate void SlideRenderHandler(int currentSlide, int totalSlides);

		/// <summary>
		/// Event object implementation of RenderDone Handler
		/// </summary>
		public delegate void RenderDoneHandler();

		/// <summary>
		/// Event object implmentation of slide processes
		/// </summary>
		public delegate void SlidesPreparationDoneHandler();

		internal event CancelableEventHandler<ChangingEventArgs<Presentation>> PresentationClosing;


		/// <summary>
		/// Map event to handler
		/// </summary>
		private bool RaisePresentationClosing(Presentation e, Presentation @as)
		{
			bool by = false;
			if (PresentationClosing != null)
			{
				var @do = new ChangingEventArgs<Presentation>(e, @as) { Cancel = false };

				PresentationClosing(this, @do);
				by = @do.Cancel;
			}

			// This returns true when there is no handler or when no handler set Cancel.
			return !by;
		}

		private SlideMasterHelper slideMasterHelper;

		internal SlideMasterHelper GetSlideMasterHelper()
		{
			return slideMasterHelper;
		}

		/// <summary>
		/// Checks whether the file is a zip package
		/// </summary>
		private bool IsZipPackage(string e)
		{
			bool @as = false;

			try
			{
				using (BinaryReader by = new BinaryReader(File.OpenRead(e)))
				{
					byte[] @do = by.ReadBytes(4);

					// These are the zip local file header bytes "PK\x03\x04". A file shorter than
					// 4 bytes makes the index throw, the catch swallows it, and the result is
					// false.
					if (@do[0] == 0x50 && @do[1] == 0x4B && @do[2] == 0x03 && @do[3] == 0x04)
					{
						@as = true;
					}
				}
			}
			catch { }

			// This is a side effect: every check overwrites isPptxPackage.
			isPptxPackage = @as;

			return @as;
		}


		/// <summary>
		/// Implementation of extended events
		/// </summary>
		internal event CancelableEventHandler<ChangedEventArgs<Presentation>> PresentationChanged;


		/// <summary>
		/// Function for raising PresentationChanged event
		/// </summary>
		/// <param name="e"></param>
		private void RaisePresentationChanged(Presentation e)
			=> PresentationChanged?.Invoke(this, new ChangedEventArgs<Presentation>(e));

		/// <summary>
		/// Event handler when opening the presentation in PowerPoint
		/// </summary>
		internal void OnPresentationChanged(object @as, ChangedEventArgs<Presentation> e)
		{
			// When this handler is attached to PresentationChanged, it passes the value just
			// stored. SetPresentation then finds it equal and does nothing, so no recursion
			// happens.
			SetPresentation(e.Value);
		}

		internal void OnPresentationClosing(object @as, ChangingEventArgs<Presentation> e)
		{
		}

		internal static ScaleState GetScaleState(float e)
		{
			// The float equal to int.MinValue marks an undefined scale. The test is an exact
			// equality.
			return e == -2147483648f
				? ScaleState.Undefined
				: ScaleState.Defined;
		}

		/// <summary>
		/// The struct is passed by value, so StartConvertNow's change to optFolderToSave does not
		/// reach the caller's copy.
		/// </summary>
		public struct ConvertionOption
		{
			public string optFolderToSave;
			public string optFileToWrite;
			public bool optSeparateSlides;
			public int optScaleX;
			public int optScaleY;
			public bool optOnlyForNextSlides;
			public int optStartSlideIndex;
			public int optEndSlideIndex;
			public bool optPlayCircle;
			public bool optConvertSlideTransitions;
			public bool optConvertSlideAnimation;
			public bool optIsAnimationAnimated;
			public ushort optDefaultAnimationDelay;
			public bool optEffectOnClick;
			public int optMaxImageQuality;
			public int optImageQuality;
			public bool optSlideToSlideMode;
			public int optSlideToSlidePause;
			public bool optGenerateXml;
			public bool optEmbedFont;
			public bool optHideNavigationPanel;
			public bool optConvertToExe;
			public bool optConvertAudio;
			public bool optInputQuality;
			public int optFrequency;
			public int optBitrate;
			public int optType;
			public bool optZipOut;
		}

		public static void StartConvertNow(string FilePathConv, CSOP parameters)
		{
			if (File.Exists(FilePathConv))
			{
				if (parameters.optFolderToSave == null)
				{
					MessageBox.Show("Incorrect folder path to save .swf file !", "Folder Path Error", MessageBoxButtons.OK,
					                MessageBoxIcon.Warning);
					return;
				}

				try
				{
					// If the folder cannot be created, output goes to a "Converted" folder under
					// the current directory.
					if (!Directory.Exists(parameters.optFolderToSave))
						Directory.CreateDirectory(parameters.optFolderToSave);
				}
				catch
				{
					Directory.CreateDirectory(Directory.GetCurrentDirectory() + "\\Converted");
					parameters.optFolderToSave = Directory.GetCurrentDirectory() + "\\Converted";
				}

				var convertionEnv = new FenviTecConverter(string.Empty)
				{
					PresentationPath = FilePathConv,
					OutputDirectory = parameters.optFolderToSave,
					SlideToSlideMode = parameters.optSlideToSlideMode
				};

				FenviTecConverter converter = convertionEnv;
				converter.SlideToSlidePause = parameters.optSlideToSlidePause;
				converter.ConvertSlideAnimation = parameters.optConvertSlideAnimation;
				converter.ConvertSlideTransitions = parameters.optConvertSlideTransitions;
				converter.ConvertToExe = parameters.optConvertToExe;
				converter.EffectOnClick = parameters.optEffectOnClick;
				converter.GenerateXml = parameters.optGenerateXml;
				converter.IsAnimationAutomated = parameters.optIsAnimationAnimated;
				converter.DefaultAnimationDelay = parameters.optDefaultAnimationDelay;
				converter.FileToWriteTo = Path.Combine(parameters.optFolderToSave, parameters.optFileToWrite);
				converter.EmbedFont = parameters.optEmbedFont;

				converter.ZippedOut = parameters.optZipOut;
				// This replaces the combined path set above. RunPendingConversion combines this
				// bare name with OutputDirectory.
				converter.FileToWriteTo = parameters.optFileToWrite;
				converter.PresentationPath = FilePathConv;
				// The setter throws outside 0..MaxImageQuality. This happens before the thread
				// starts and outside the try, so the exception leaves StartConvertNow.
				converter.ImageQuality = parameters.optImageQuality;

				converter.OnlyForNextSlides = parameters.optOnlyForNextSlides;
				converter.StartSlideIndex = parameters.optStartSlideIndex;
				converter.EndSlideIndex = parameters.optEndSlideIndex;
				converter.PlayCircle = parameters.optPlayCircle;

				// Both scales must be positive for either to be applied; otherwise both stay at
				// 100.
				if ((parameters.optScaleX > 0) && (parameters.optScaleY > 0))
				{
					converter.ScaleX = parameters.optScaleX;
					converter.ScaleY = parameters.optScaleY;
				}

				converter.SeparateSlides = parameters.optSeparateSlides;
				converter.HideNavigationPanel = parameters.optHideNavigationPanel;


				if (parameters.optConvertAudio)
				{
					converter.AudioProperties.ConvertAudio = true;

					// The audio details are copied only when optInputQuality is false; otherwise
					// AudioProperties keeps its defaults.
					if (!parameters.optInputQuality)
					{
						converter.AudioProperties.InputQuality = parameters.optInputQuality;
						converter.AudioProperties.Frequency = (uint)parameters.optFrequency;
						converter.AudioProperties.Type = (uint)parameters.optType;
						converter.AudioProperties.Bitrate = (uint)parameters.optBitrate;
					}
				}

				try
				{
					// The thread reads these static fields when it runs, so a second call made
					// before then replaces what the first thread sees.
					pendingOutputFolder = parameters.optFolderToSave;
					pendingConverter = converter;

					Thread T = new Thread(RunPendingConversion);
					T.Start();
				}
				catch
				{
					MessageBox.Show("FenviTecConverter could not convert presentation: " + FilePathConv, "General convertion error",
					                MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				MessageBox.Show("Please select valid PowerPoint file", "File not found", MessageBoxButtons.OK,
				                MessageBoxIcon.Warning);
			}
		}

		private static void RunPendingConversion()
		{
			pendingConverter.Convert(Path.Combine(pendingConverter.OutputDirectory, pendingConverter.FileToWriteTo));
			if (!pendingConverter.conversionFailed)
			{
				// The output folder is opened in the shell only after a conversion that did not
				// fail.
				Process.Start(pendingOutputFolder);
			}
		}

		private static FenviTecConverter pendingConverter;
		private static string pendingOutputFolder;

		private static void OnSlidesPreparationDone()
		{
		}

		private int imageQuality = 1;
	}
	#endregion
}
