using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using NorvoLix.Interfaces;
using System.IO;
using norvolix.Licensing;
using System.Drawing;
using ImageProcessing;
using App.Resources;
using NorvoLix.Converters.Utilities;

namespace NorvoLix.Converters
{
    /// <summary>
    /// Thumbnail producer class
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1BF9CEEF-8DB7-465f-9C20-B83AEF219E5A")]
    [ComVisible(true)]
    public class ThumbnailProducer : IThumbnailProducer
    {
        #region Unused GUID
        /// <summary>
        /// Old GUID, unused
        /// </summary>
        private const string GUID_FOR_ASSEMBLY = "1FD9B34e-ded8-4c9a-8ea3-c44a90f42ee7";
        #endregion

        // Instance variables
        private int iStartSlideIndex = 0;
        private int iEndSlideIndex = 0;
        private bool bOnlyForNextSlides = false;
        private int iScaleHeight = 510;
        private int iScaleWidth = 700;
        private string strImageFormat = "PNG";
        private string strSlidesHTMLName = "Slides.html";
        private string strIndexHTMLName = "index.html";
        private string strOutputDirectory;
        private string strThumbName;
        private List<Slide> lPPTSlides;
        private Microsoft.Office.Interop.PowerPoint.Presentation presentation;
        private string strPresentationPath;

        #region FENVITEC licensing
        private static string g_strLicenseKey = string.Empty;
        private static string g_strLicenseUser = string.Empty;

        /// <summary>
        /// Checks the availability of licenses.
        /// </summary>
        /// <returns></returns>
        private static bool IsTrialVersion()
        {
            // Only SingleUser and MultiUser licenses count as licensed. Any other result, or any
            // exception while reading the license, shows a warning box and falls back to trial
            // mode, so output is watermarked.
            try //Since the user might deny read access to this certain file, all posspible Antions have to be made.
            {
                norvolix.Licensing.License.LicenseType productLicense = norvolix.Licensing.License.CheckAvailableLicense();
                if (productLicense == norvolix.Licensing.License.LicenseType.SingleUser ||
                    productLicense == norvolix.Licensing.License.LicenseType.MultiUser)
                    return false;
                return true;
            }
            catch (Exception ex)
            {
                // This box is modal and appears once per slide, because the license check runs
                // inside the export loops.
                System.Windows.Forms.MessageBox.Show("License file is damaged." + ex.Message, "Warning");
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Watermark bitmap
        /// </summary>
        /// <param name="img_param"></param>
        internal void DrawWatermark(Bitmap img_param)
        {
            using (Graphics p_GraphicsClass = Graphics.FromImage(img_param))
            {
                // The factor is picked from the configured ScaleWidth and ScaleHeight, not from
                // the bitmap's real size. Both dimensions must pass a limit: below 350x255 gives
                // 0.25, above 1024x768 gives 1, and anything else gives 0.95. With the default
                // 700x510 the factor is 0.95.
                float fResizeFactor = 0.95f;
                if (iScaleHeight < 255 && iScaleWidth < 350)
                    fResizeFactor = 0.25f;
                else
                    if (iScaleHeight > 768 && iScaleWidth > 1024)
                        fResizeFactor = 1F;

                // The watermark is scaled from its own size, not from the slide size. So on a
                // small slide a 1.0 or 0.95 factor can cover most of the image.
                Image image = ImageResizer.FitImage(ButtonArtwork.GetWatermark(), new Size((int)(ButtonArtwork.GetWatermark().Width * fResizeFactor), (int)(ButtonArtwork.GetWatermark().Height * fResizeFactor)));
                // The watermark is drawn at (1,1) and shrunk by 2 pixels in each direction, so it
                // sits just inside the top-left corner of the slide image.
                p_GraphicsClass.DrawImage(image, new Rectangle(1, 1, image.Width - 2, image.Height - 2), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                p_GraphicsClass.Save();
            }
        }

        #region Events
        #region ScaleHeight event
        /// <summary>
        /// An event raised before ScaleHeight changes
        /// </summary>
        internal event CancelableEventHandler<ChangingEventArgs<int>> ScaleHeightChanging;

        /// <summary>
        /// Raises the ScaleHeight changing event and tells whether the change may go on
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool OnScaleHeightChanging(int oldValue, int newValue)
        {
            // With no subscribers the change is always allowed. Every handler sees the same args
            // object, so the Cancel value left by the last handler decides.
            bool cancel = false;
            if (ScaleHeightChanging != null)
            {
                ChangingEventArgs<int> e = new ChangingEventArgs<int>(oldValue, newValue);
                e.Cancel = false;

                ScaleHeightChanging(this, e);
                cancel = e.Cancel;
            }

            return !cancel;
        }

        /// <summary>
        /// An event raised after ScaleHeight changed
        /// </summary>
        internal event CancelableEventHandler<ChangedEventArgs<int>> ScaleHeightChanged;

        /// <summary>
        /// Raises the ScaleHeight changed event
        /// </summary>
        /// <param name="newValue"></param>
        private void OnScaleHeightChanged(int newValue)
        {
            if (ScaleHeightChanged != null)
                ScaleHeightChanged(this, new ChangedEventArgs<int>(newValue));
        }
        #endregion

        #region ScaleWidth event
        /// <summary>
        /// An event raised before ScaleWidth changes
        /// </summary>
        internal event CancelableEventHandler<ChangingEventArgs<int>> ScaleWidthChanging;

        /// <summary>
        /// Raises the ScaleWidth changing event and tells whether the change may go on
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool OnScaleWidthChanging(int oldValue, int newValue)
        {
            bool cancel = false;
            if (ScaleWidthChanging != null)
            {
                ChangingEventArgs<int> e = new ChangingEventArgs<int>(oldValue, newValue);
                e.Cancel = false;

                ScaleWidthChanging(this, e);
                cancel = e.Cancel;
            }

            return !cancel;
        }

        /// <summary>
        /// An event raised after ScaleWidth changed
        /// </summary>
        internal event CancelableEventHandler<ChangedEventArgs<int>> ScaleWidthChanged;

        /// <summary>
        /// Raises the ScaleWidth changed event
        /// </summary>
        /// <param name="newValue"></param>
        private void OnScaleWidthChanged(int newValue)
        {
            if (ScaleWidthChanged != null)
                ScaleWidthChanged(this, new ChangedEventArgs<int>(newValue));
        }
        #endregion

        #region ImageFormat event
        /// <summary>
        /// An event raised before ImageFormat changes
        /// </summary>
        internal event CancelableEventHandler<ChangingEventArgs<string>> ImageFormatChanging;

        /// <summary>
        /// Raises the ImageFormat changing event and tells whether the change may go on
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool OnImageFormatChanging(string oldValue, string newValue)
        {
            bool cancel = false;
            if (ImageFormatChanging != null)
            {
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(oldValue, newValue);
                e.Cancel = false;

                ImageFormatChanging(this, e);
                cancel = e.Cancel;
            }

            return !cancel;
        }

        /// <summary>
        /// An event raised after ImageFormat changed
        /// </summary>
        internal event CancelableEventHandler<ChangedEventArgs<string>> ImageFormatChanged;

        /// <summary>
        /// Raises the ImageFormat changed event
        /// </summary>
        /// <param name="newValue"></param>
        private void OnImageFormatChanged(string newValue)
        {
            if (ImageFormatChanged != null)
                ImageFormatChanged(this, new ChangedEventArgs<string>(newValue));
        }
        #endregion

        #region SlidesHTMLName event
        /// <summary>
        /// An event raised before SlidesHTMLName changes
        /// </summary>
        internal event CancelableEventHandler<ChangingEventArgs<string>> SlidesHtmlNameChanging;

        /// <summary>
        /// Raises the SlidesHTMLName changing event and tells whether the change may go on
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool OnSlidesHTMLNameChanging(string oldValue, string newValue)
        {
            bool cancel = false;
            if (SlidesHtmlNameChanging != null)
            {
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(oldValue, newValue);
                e.Cancel = false;

                SlidesHtmlNameChanging(this, e);
                cancel = e.Cancel;
            }

            return !cancel;
        }

        /// <summary>
        /// An event raised after SlidesHTMLName changed
        /// </summary>
        internal event CancelableEventHandler<ChangedEventArgs<string>> SlidesHtmlNameChanged;

        /// <summary>
        /// Raises the SlidesHTMLName changed event
        /// </summary>
        /// <param name="newValue"></param>
        private void OnSlidesHTMLNameChanged(string newValue)
        {
            if (SlidesHtmlNameChanged != null)
                SlidesHtmlNameChanged(this, new ChangedEventArgs<string>(newValue));
        }
        #endregion

        #region IndexHTMLName event
        /// <summary>
        /// An event raised before IndexHTMLName changes
        /// </summary>
        internal event CancelableEventHandler<ChangingEventArgs<string>> IndexHtmlNameChanging;

        /// <summary>
        /// Raises the IndexHTMLName changing event and tells whether the change may go on
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool OnIndexHTMLNameChanging(string oldValue, string newValue)
        {
            bool cancel = false;
            if (IndexHtmlNameChanging != null)
            {
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(oldValue, newValue);
                e.Cancel = false;

                IndexHtmlNameChanging(this, e);
                cancel = e.Cancel;
            }

            return !cancel;
        }

        /// <summary>
        /// An event raised after IndexHTMLName changed
        /// </summary>
        internal event CancelableEventHandler<ChangedEventArgs<string>> IndexHtmlNameChanged;

        /// <summary>
        /// Raises the IndexHTMLName changed event
        /// </summary>
        /// <param name="newValue"></param>
        private void OnIndexHTMLNameChanged(string newValue)
        {
            if (IndexHtmlNameChanged != null)
                IndexHtmlNameChanged(this, new ChangedEventArgs<string>(newValue));
        }
        #endregion

        #region OutputDirectory event
        /// <summary>
        /// An event raised before OutputDirectory changes
        /// </summary>
        internal event CancelableEventHandler<ChangingEventArgs<string>> OutputDirectoryChanging;

        /// <summary>
        /// Raises the OutputDirectory changing event and tells whether the change may go on
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool OnOutputDirectoryChanging(string oldValue, string newValue)
        {
            bool cancel = false;
            if (OutputDirectoryChanging != null)
            {
                ChangingEventArgs<string> e = new ChangingEventArgs<string>(oldValue, newValue);
                e.Cancel = false;

                OutputDirectoryChanging(this, e);
                cancel = e.Cancel;
            }

            return !cancel;
        }

        /// <summary>
        /// An event raised after OutputDirectory changed
        /// </summary>
        internal event CancelableEventHandler<ChangedEventArgs<string>> OutputDirectoryChanged;

        /// <summary>
        /// Raises the OutputDirectory changed event
        /// </summary>
        /// <param name="newValue"></param>
        private void OnOutputDirectoryChanged(string newValue)
        {
            if (OutputDirectoryChanged != null)
                OutputDirectoryChanged(this, new ChangedEventArgs<string>(newValue));
        }
        #endregion

        #region PptSlides event
        /// <summary>
        /// An event raised before the slides change
        /// </summary>
        internal event CancelableEventHandler<ChangingEventArgs<List<Slide>>> SlidesChanging;

        /// <summary>
        /// Raises the slides changing event and tells whether the change may go on
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="newValue"></param>
        /// <returns></returns>
        private bool OnPptSlidesChanging(List<Slide> oldValue, List<Slide> newValue)
        {
            bool cancel = false;
            if (SlidesChanging != null)
            {
                ChangingEventArgs<List<Slide>> e = new ChangingEventArgs<List<Slide>>(oldValue, newValue);
                e.Cancel = false;

                SlidesChanging(this, e);
                cancel = e.Cancel;
            }

            return !cancel;
        }

        /// <summary>
        /// An event raised after the slides changed
        /// </summary>
        internal event CancelableEventHandler<ChangedEventArgs<List<Slide>>> SlidesChanged;

        /// <summary>
        /// Raises the slides changed event
        /// </summary>
        /// <param name="newValue"></param>
        private void OnPptSlidesChanged(List<Slide> newValue)
        {
            if (SlidesChanged != null)
                SlidesChanged(this, new ChangedEventArgs<List<Slide>>(newValue));
        }
        #endregion

        #region Events firing methods

        /// <summary>
        /// Applies a changed ScaleWidth
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateScaleWidth(object sender, ChangedEventArgs<int> e)
        {
            // Routing through the property means an equal value raises no events. That stops two
            // producers wired to each other's Changed events from looping forever.
            ScaleWidth = e.Value;
        }

        /// <summary>
        /// Handles a ScaleWidth change request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleScaleWidthChanging(object sender, ChangingEventArgs<int> e)
        {
        }

        /// <summary>
        /// Applies a changed ScaleHeight
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateScaleHeight(object sender, ChangedEventArgs<int> e)
        {
            ScaleHeight = e.Value;
        }

        /// <summary>
        /// Handles a ScaleHeight change request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleScaleHeightChanging(object sender, ChangingEventArgs<int> e)
        {
        }

        /// <summary>
        /// Applies a changed ImageFormat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateImageFormat(object sender, ChangedEventArgs<string> e)
        {
            ImageFormat = e.Value;
        }

        /// <summary>
        /// Handles an ImageFormat change request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleImageFormatChanging(object sender, ChangingEventArgs<string> e)
        {
        }

        /// <summary>
        /// Applies a changed SlidesHTMLName
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateSlidesHtmlName(object sender, ChangedEventArgs<string> e)
        {
            SlidesHTMLName = e.Value;
        }

        /// <summary>
        /// Handles a SlidesHTMLName change request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleSlidesHtmlNameChanging(object sender, ChangingEventArgs<string> e)
        {
        }

        /// <summary>
        /// Applies a changed IndexHTMLName
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateIndexHtmlName(object sender, ChangedEventArgs<string> e)
        {
            IndexHTMLName = e.Value;
        }

        /// <summary>
        /// Handles an IndexHTMLName change request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleIndexHtmlNameChanging(object sender, ChangingEventArgs<string> e)
        {
        }

        /// <summary>
        /// Applies a changed OutputDirectory
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateOutputDirectory(object sender, ChangedEventArgs<string> e)
        {
            OutputDirectory = e.Value;
        }

        /// <summary>
        /// Handles an OutputDirectory change request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleOutputDirectoryChanging(object sender, ChangingEventArgs<string> e)
        {
        }

        /// <summary>
        /// Applies changed slides
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void UpdateSlides(object sender, ChangedEventArgs<List<Slide>> e)
        {
            SetSlides(e.Value);
        }

        /// <summary>
        /// Handles a slides change request
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void HandleSlidesChanging(object sender, ChangingEventArgs<List<Slide>> e)
        {
        }

        #endregion
        #endregion
        /// <summary>
        /// Start new HTML mode
        /// </summary>
        [ComVisible(true)]
        public void Produce()
        {
            try
            {
                // Each call starts PowerPoint through its ProgID. Any failure in this block
                // becomes a PowerPointSupportFileExtException carrying only the file extension.
                // That includes a missing PowerPoint, a file that won't open, and the range error
                // thrown below.
                Microsoft.Office.Interop.PowerPoint.Application _AppPPT = (Microsoft.Office.Interop.PowerPoint.Application)Microsoft.VisualBasic.Interaction.CreateObject("PowerPoint.Application");

                // The Open arguments are ReadOnly, Untitled and WithWindow, all false. The file
                // opens for writing and shows no window.
                SetPresentation(_AppPPT.Presentations.Open(PresentationPath, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse));
                // Only the upper bound is checked here, and it is checked in both modes. The
                // message box is shown before the throw, because the caller only receives the
                // extension exception.
                if (iEndSlideIndex > GetPresentation().Slides.Count)
                {
                    System.Windows.Forms.MessageBox.Show("Slides must be between 1 and " + GetPresentation().Slides.Count, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    throw new Exception();
                }
            }
            catch { throw new PowerPointSupportFileExtException(Path.GetExtension(PresentationPath)); }

            lPPTSlides = new List<Slide>();

            // Range clamping: a start or end below 1 becomes 1, and a start after the end pulls
            // the end up to the start. For example, start 5 and end 3 yields slide 5 only.
            // Selection goes by SlideIndex, the slide's position in the deck.
            if (bOnlyForNextSlides)
            {
                if (iStartSlideIndex <= 0)
                    iStartSlideIndex = 1;
                if (iEndSlideIndex <= 0)
                    iEndSlideIndex = 1;
                if (iStartSlideIndex > iEndSlideIndex)
                    iEndSlideIndex = iStartSlideIndex;
                foreach (Slide slide in GetPresentation().Slides)
                    if (slide.SlideIndex >= iStartSlideIndex && slide.SlideIndex <= iEndSlideIndex)
                        lPPTSlides.Add(slide);
            }
            else
            {
                // All slides are taken here, but the indices are still clamped. The slideshow page
                // below then starts at slide 1.
                if (iStartSlideIndex <= 0)
                    iStartSlideIndex = 1;
                if (iEndSlideIndex <= 0)
                    iEndSlideIndex = 1;
                foreach (Slide slide in GetPresentation().Slides)
                    lPPTSlides.Add(slide);
            }

            // This check runs only after PowerPoint has started and the file has been opened.
            if (String.IsNullOrEmpty(strOutputDirectory))
                throw new ArgumentNullException("Folder is null or empty");

            if (lPPTSlides == null)
                throw new ArgumentNullException("PptSlides is null");

            //Create subdirectory structure if it doesn't exist
            Directory.CreateDirectory(strOutputDirectory);
            string html_mode_data = string.Empty;
            int iFirstSlideIndex = bOnlyForNextSlides ? iStartSlideIndex : 1;

            // Braces are doubled because this text goes through string.Format: {0} becomes the
            // slide count and {1} the start index. ImageFormat is joined in before formatting, so
            // a format string containing braces would break the Format call. The script assumes
            // the images are named start, start+1, and so on, for count images. For example, start
            // 3 with 4 slides loads 3.PNG through 6.PNG.
            string slide_show_html = "<html>" +
                    "<script>" +
                        "var j = 1; var p = {0}; var k={1}; var imgs = new Array(); for (i = 1; i <= p; i++)" +
                       "{{imgs[i] = new Image(); imgs[i].src = k + '."+ ImageFormat.ToString()+"'; k++}}" +
                        "function ShowNext()" +
                        "{{ j = j + 1;if (j > p)j=1; document.images.slideShow.src = imgs[j].src;}}" +
                    "</script>" +
                    "<body>" +
                        "<img src=\"" + iFirstSlideIndex.ToString() + "." + ImageFormat + "\"" + " name='slideShow' id='slideShow' onClick='ShowNext()'>" +
                        "<p>Produced with <a href=\"http://www.converter-vendor.example\">FENVITEC SDK</a></p>" +
                    "</body>" +
                "</html>";

            // Example: with start 2 and 5 selected slides, the script gets p = 5 and k = 2.
            slide_show_html = string.Format(slide_show_html, lPPTSlides.Count, iFirstSlideIndex);

            foreach (Slide slide in lPPTSlides)
            {
                html_mode_data += "<tr><td>";
                // Files are named by SlideNumber, which honours the deck's first-slide-number
                // setting. The slideshow script counts from the start index instead, so the two
                // only line up when numbering starts at 1.
                string strImageName = slide.SlideNumber + "." + ImageFormat;

                //Copy the image to the subdirectory
                string slideImageFilename = Path.Combine(strOutputDirectory, strImageName);

                // PowerPoint writes to a temporary file first, so the watermark can be drawn
                // before the final file exists.
                string temp = Path.GetTempFileName();
                // This mode exports at 1.2 times the configured size, so the default 700x510 gives
                // 840x612. The watermark factor above still uses the unscaled values.
                slide.Export(temp, ImageFormat, (int)(iScaleWidth * 1.2), (int)(iScaleHeight * 1.2));

                // Image.FromFile keeps the temporary file locked until it is disposed. The Bitmap
                // copy lets GDI+ draw on an in-memory image. Both using blocks must close before
                // File.Delete, or the delete fails.
                using (Image src = Image.FromFile(temp))
                using (Bitmap img = new Bitmap(src))
                {
                    if (IsTrialVersion())
                        DrawWatermark(img);

                    // The image is saved in the exported file's raw format, not one inferred from
                    // the file name. An existing file with the same name is overwritten.
                    img.Save(slideImageFilename, src.RawFormat);
                }
                File.Delete(temp);

                html_mode_data += string.Format("<img src=\"{0}\" />", strImageName);
                html_mode_data += "</td><td>";
                html_mode_data += "<h1>Slide " + slide.SlideIndex + "</h1>";
                html_mode_data += "<p><h2>";
                // Only placeholder shapes with a text frame on the notes page contribute. Their
                // text is HTML-encoded and joined with single spaces. A slide without notes gets
                // an empty heading.
                foreach (Shape shape in slide.NotesPage.Shapes)
                {
                    if (shape.Type == MsoShapeType.msoPlaceholder &&
                        shape.HasTextFrame == MsoTriState.msoTrue)
                        html_mode_data = html_mode_data + System.Net.WebUtility.HtmlEncode(shape.TextFrame.TextRange.Text) + " ";
                }
                html_mode_data += "</h2></p>";
                html_mode_data += "</td></tr>";
            }
            // The table rows are wrapped into one complete page. Slide text is already encoded,
            // and the wrapper adds no braces, so Format is safe here.
            html_mode_data = string.Format("<html><body><table>{0}</table><p>Produced with <a href=\"http://www.converter-vendor.example\">NorvoLix</a></p></body></html>", html_mode_data);

            //Copy the HTML file to the subdirectory
            string filePathIndexHTML = System.IO.Path.Combine(strOutputDirectory, strIndexHTMLName);
            string filePathSlidesHTML = System.IO.Path.Combine(strOutputDirectory, strSlidesHTMLName);

            // CreateText overwrites any existing index page. The file is closed before the
            // slideshow page is written.
            using (StreamWriter sw = System.IO.File.CreateText(filePathIndexHTML))
            {
                sw.Write(html_mode_data);
            }
            using (StreamWriter sw = System.IO.File.CreateText(filePathSlidesHTML))
            {
                sw.Write(slide_show_html);
            }
        }

        /// <summary>
        /// Start thumbnails mode
        /// </summary>
        [ComVisible(true)]
        public void ProduceThumbnails()
        {
            try
            {
                // Same startup as Produce, but there is no upper-bound check. An end index past
                // the last slide simply selects fewer slides.
                Microsoft.Office.Interop.PowerPoint.Application _AppPPT = (Microsoft.Office.Interop.PowerPoint.Application)Microsoft.VisualBasic.Interaction.CreateObject("PowerPoint.Application");
                SetPresentation(_AppPPT.Presentations.Open(PresentationPath, MsoTriState.msoFalse, MsoTriState.msoFalse, MsoTriState.msoFalse));
            }
            catch { throw new PowerPointSupportFileExtException(Path.GetExtension(PresentationPath)); }

            lPPTSlides = new List<Slide>();

            if (bOnlyForNextSlides)
            {
                if (iStartSlideIndex <= 0)
                    iStartSlideIndex = 1;
                if (iEndSlideIndex <= 0)
                    iEndSlideIndex = 1;
                // The same clamping as in Produce. In full mode the indices are left as they are,
                // because this mode does not use them.
                if (iStartSlideIndex > iEndSlideIndex)
                    iEndSlideIndex = iStartSlideIndex;
                foreach (Slide slide in GetPresentation().Slides)
                    if (slide.SlideIndex >= iStartSlideIndex && slide.SlideIndex <= iEndSlideIndex)
                        lPPTSlides.Add(slide);
            }
            else
            {
                foreach (Slide slide in GetPresentation().Slides)
                    lPPTSlides.Add(slide);
            }

            if (String.IsNullOrEmpty(strOutputDirectory))
                throw new ArgumentNullException("Folder is null or empty");

            if (lPPTSlides == null)
                throw new ArgumentNullException("PptSlides is null");

            //Create subdirectory structure if it doesn't exist
            Directory.CreateDirectory(strOutputDirectory);

            foreach (Slide slide in lPPTSlides)
            {
                // ThumbnailName is a plain prefix before the slide number. If it is null, C#
                // concatenation treats it as empty, giving names like "3.PNG".
                string strImageName = ThumbnailName + slide.SlideNumber + "." + ImageFormat;
                //Copy the image to the subdirectory
                string slideImageFilename = Path.Combine(strOutputDirectory, strImageName);

                string temp = Path.GetTempFileName();
                // Thumbnails are exported at exactly ScaleWidth by ScaleHeight, with no 1.2
                // factor.
                slide.Export(temp, ImageFormat, iScaleWidth, iScaleHeight);

                using (Image src = Image.FromFile(temp))
                using (Bitmap img = new Bitmap(src))
                {
                    if (IsTrialVersion())
                        DrawWatermark(img);

                    img.Save(slideImageFilename, src.RawFormat);
                }
                File.Delete(temp);
            }

        }

        #region Variables
        /// <summary>
        /// Starting slide for domain
        /// </summary>
        public int StartSlideIndex
        {
            set { iStartSlideIndex = value; }
            get { return iStartSlideIndex; }
        }

        /// <summary>
        /// Ending slide for domain
        /// </summary>
        public int EndSlideIndex
        {
            set { iEndSlideIndex = value; }
            get { return iEndSlideIndex; }
        }

        /// <summary>
        /// Enable or Disable use of endslideindex and startslideindex
        /// </summary>
        public bool OnlyForNextSlides
        {
            set { bOnlyForNextSlides = value; }
            get { return bOnlyForNextSlides; }
        }

        /// <summary>
        /// Opened presentation
        /// </summary>
        /// <returns></returns>
        internal Microsoft.Office.Interop.PowerPoint.Presentation GetPresentation()
        {
            return presentation;
        }

        /// <summary>
        /// Sets the opened presentation
        /// </summary>
        /// <param name="value"></param>
        internal void SetPresentation(Microsoft.Office.Interop.PowerPoint.Presentation value)
        {
            presentation = value;
        }

        /// <summary>
        /// Height of exported slides image
        /// </summary>
        public int ScaleHeight
        {
            get { return iScaleHeight; }
            set
            {
                // An equal value raises no events. The Changed event fires only after the field is
                // updated, so handlers that read the property see the new value.
                if (iScaleHeight != value && OnScaleHeightChanging(iScaleHeight, value))
                {
                    iScaleHeight = value;
                    OnScaleHeightChanged(iScaleHeight);
                }
            }
        }

        /// <summary>
        /// Width of the exported slides image
        /// </summary>
        public int ScaleWidth
        {
            get { return iScaleWidth; }
            set
            {
                if (iScaleWidth != value && OnScaleWidthChanging(iScaleWidth, value))
                {
                    iScaleWidth = value;
                    OnScaleWidthChanged(iScaleWidth);
                }
            }
        }

        /// <summary>
        /// Slides image format
        /// </summary>
        public string ImageFormat
        {
            get { return strImageFormat; }
            set
            {
                if (strImageFormat != value && OnImageFormatChanging(strImageFormat, value))
                {
                    strImageFormat = value;
                    OnImageFormatChanged(strImageFormat);
                }
            }
        }

        /// <summary>
        /// HTML Slide show in mode file name
        /// </summary>
        public string SlidesHTMLName
        {
            get { return strSlidesHTMLName; }
            set
            {
                if (strSlidesHTMLName != value && OnSlidesHTMLNameChanging(strSlidesHTMLName, value))
                {
                    strSlidesHTMLName = value;
                    OnSlidesHTMLNameChanged(strSlidesHTMLName);
                }
            }
        }

        /// <summary>
        /// Index HTML file name
        /// </summary>
        public string IndexHTMLName
        {
            get { return strIndexHTMLName; }
            set
            {
                if (strIndexHTMLName != value && OnIndexHTMLNameChanging(strIndexHTMLName, value))
                {
                    strIndexHTMLName = value;
                    OnIndexHTMLNameChanged(strIndexHTMLName);
                }
            }
        }

        /// <summary>
        /// Output directory
        /// </summary>
        public string OutputDirectory
        {
            get { return strOutputDirectory; }
            set
            {
                if (strOutputDirectory != value && OnOutputDirectoryChanging(strOutputDirectory, value))
                {
                    strOutputDirectory = value;
                    OnOutputDirectoryChanged(strOutputDirectory);
                }
            }
        }

        /// <summary>
        /// Image name
        /// </summary>
        public string ThumbnailName
        {
            get { return strThumbName; }
            set { strThumbName = value; }
        }

        /// <summary>
        /// Sub domain for slides
        /// </summary>
        /// <returns></returns>
        internal List<Slide> GetSlides()
        {
            return lPPTSlides;
        }

        /// <summary>
        /// Sets the sub domain for slides
        /// </summary>
        /// <param name="value"></param>
        internal void SetSlides(List<Slide> value)
        {
            // This compares list references, so a different list with the same slides still raises
            // both events. A vetoed change keeps the old list.
            if (lPPTSlides != value && OnPptSlidesChanging(lPPTSlides, value))
            {
                lPPTSlides = value;
                OnPptSlidesChanged(lPPTSlides);
            }
        }

        /// <summary>
        /// PPT file path
        /// </summary>
        public string PresentationPath
        {
            get { return strPresentationPath; }
            // This is read at the start of Produce and ProduceThumbnails. If it is null, opening
            // fails and the exception reports an empty extension.
            set { strPresentationPath = value; }
        }
        #endregion


        /// <summary>
        /// License user
        /// </summary>
        public static string LicenseUser
        {
            set { g_strLicenseUser = value; }
        }

        /// <summary>
        /// License key
        /// </summary>
        public static string LicenseKey
        {
            set { g_strLicenseKey = value; }
        }
    }
}
