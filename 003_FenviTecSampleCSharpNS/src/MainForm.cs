/*
 * Builds a Windows Forms window that collects conversion options and runs one of two jobs. The
 * SWF/EXE job configures a FenviTecConverter, then runs its Convert on a worker thread while a
 * modal StatusWindow is shown. The thumbnail job configures a ThumbnailProducer and runs Produce
 * directly on the UI thread under a wait cursor. Text-change handlers on the presentation and
 * output-folder boxes fill in defaults and call ValidateControls, which enables the conversion
 * controls only while both boxes are non-empty. When the status window closes, the form records
 * the output name, folder and slide frame indexes; _GenerateSlideBySlideHtml and WriteSlidesHtml
 * read these later.
 */
namespace FenviTecSampleCSharpNS
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Configuration;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using NorvoLix;
    using NorvoLix.Converters;
    using NorvoLix.Utils;

    /// <summary>
    /// Main window of the converter. It collects the options, builds either a FenviTecConverter (SWF
    /// or EXE) or a ThumbnailProducer, and runs the conversion. The form starts in a compact
    /// layout, and the tab control is shown only after "More Options" is pressed.
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// Designer container; toolTip1 is registered in it, and Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        // Windows designer stuff
        private System.Windows.Forms.Label PowerPointPresentationLabel;
        private System.Windows.Forms.TextBox PowerPointFileTextBox;
        private System.Windows.Forms.OpenFileDialog PresentationOpenFileDialog;
        private System.Windows.Forms.FolderBrowserDialog SaveSwfFolderBrowserDialog;
        private System.Windows.Forms.Label ConvertToDirectoryLabel;
        private System.Windows.Forms.TextBox ConvertToDirectoryTextBox;
        private System.Windows.Forms.Button OutputDirectoryButton;
        private System.Windows.Forms.CheckBox EachSlideIntoSeparateSwfCheckBox;
        private System.Windows.Forms.TextBox SwfOutputFilenameTextBox;
        private System.Windows.Forms.Label SwfOutputFilenameLabel;
        private System.Windows.Forms.Button ConvertFenviTecButton;
        private System.Windows.Forms.TextBox ThumbnailSlidesHtmlTextBox;
        private System.Windows.Forms.TextBox ThumbnailStartFileTextBox;
        private System.Windows.Forms.Label ThumbnailsStartFileLabel;
        private System.Windows.Forms.Label SlidesWrapperNameLabel;
        private System.Windows.Forms.Button ConvertThumbnailsButton;
        private System.Windows.Forms.CheckBox ConvertTransitionsCheckBox;
        private System.Windows.Forms.CheckBox ConvertAnimationCheckBox;
        // The FenviTec converter instance
        private FenviTecConverter _converter;
        private System.Windows.Forms.CheckBox SlideToSlideModeCheckBox;
        private System.Windows.Forms.CheckBox BaseOptionRangeConvertCheckBox;
        private System.Windows.Forms.GroupBox SpecifiedSlidesGroupBox;
        private System.Windows.Forms.Label BaseStartSlideLabel;
        private System.Windows.Forms.Label BaseEndSlideLabel;
        private System.Windows.Forms.CheckBox LoopCheckBox;
        private System.Windows.Forms.GroupBox AnimationGroupBox;
        private System.Windows.Forms.NumericUpDown SlideToSlidePauseUpDown;
        private System.Windows.Forms.TrackBar ImageQualityTrackBar;
        private System.Windows.Forms.CheckBox DefaultImageQualityCheckBox;

        // We need to create separate thread to run the FenviTec class in,
        // because it is slow and multithreaded Windows Forms application is more usable
        private System.Threading.Thread _convertionThread;

        // Status window
        private StatusWindow _statusWindow;

        /// <summary>
        /// Set from the output folder box just before a conversion starts. Opened in the shell
        /// after a successful Convert, and again after slide HTML is generated.
        /// </summary>
        private string _folderToOpen;

        private System.Windows.Forms.Label WorstQualityLabel;
        private System.Windows.Forms.Label BestQualityLabel;
        private System.Windows.Forms.NumericUpDown EndSlideNumericUpDown;
        private System.Windows.Forms.NumericUpDown StartSlideNumericUpDown;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.LinkLabel HelpLabel;
        private System.Windows.Forms.Label MinimumDelayLabel;
        private System.Windows.Forms.NumericUpDown AutomatedAnimationDelayNumericUpDown;
        private System.Windows.Forms.TextBox tbKey;
        private System.Windows.Forms.TextBox tbUser;
        private System.Windows.Forms.CheckBox cbInputQuality;
        private System.Windows.Forms.Label lblBitrate;
        private System.Windows.Forms.ComboBox ddBitrate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ddFrequency;

        // Temporary files controller
        private TemporaryFiles _tempFiles = new TemporaryFiles();

        /// <summary>
        /// These three are filled only by the status window's FormClosed handler. They stay null
        /// until the first conversion window closes, and WriteSlidesHtml depends on them.
        /// </summary>
        private string _generatedSwfDirectoryName;
        private string _generatedSwfFileName;
        private int[] _slideFrameIndexes;
        private System.Windows.Forms.GroupBox groupBox3;
        private Microsoft.Office.Interop.PowerPoint._Application _application;
        private Microsoft.Office.Interop.PowerPoint.Presentation _presentation;
        private System.Windows.Forms.Button SelectPresentationButton;
        private System.Windows.Forms.Button btnMoreOptions;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.GroupBox ImageQualityGroupBox;
        private System.Windows.Forms.GroupBox ImageFormatBox;
        private System.Windows.Forms.RadioButton BmpRadiobtn;
        private System.Windows.Forms.RadioButton PngRadiobtn;
        private System.Windows.Forms.RadioButton JpgRadiobtn;
        private System.Windows.Forms.GroupBox AudioTypeBox;
        private System.Windows.Forms.RadioButton StereoRadioBtn;
        private System.Windows.Forms.RadioButton MonoRadioBtn;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.PictureBox LeftSideLogoPicture;
        private System.Windows.Forms.ComboBox SelectActionBox;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton AutoAnimRBtn;
        private System.Windows.Forms.RadioButton ByClickRBtn;
        private System.Windows.Forms.CheckBox HideNavigationPanelCheckBox;
        private System.Windows.Forms.GroupBox SetScaleBox;
        private System.Windows.Forms.NumericUpDown ScaleYNumericUpdown;
        private System.Windows.Forms.Label ScaleXLabel;
        private System.Windows.Forms.Label ScaleYLabel;
        private System.Windows.Forms.NumericUpDown ScaleXNumericUpdown;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.CheckBox ZipOrNotCheckBox;
        private System.Windows.Forms.CheckBox cbEmbedFont;
        private System.Windows.Forms.CheckBox CloseStatusWindowCloseCheckBox;
        private System.Windows.Forms.CheckBox GenerateXmlCheckBox;
        private System.Windows.Forms.CheckBox cbConvertAudio;
        #endregion

        /// <summary>
        /// Because of the Conditional attribute, calls to this method are dropped unless the DEBUG
        /// symbol is defined. Any exception while reading appSettings is swallowed, so the designer
        /// defaults stay in place.
        /// </summary>
        [Conditional("DEBUG")]
        private void _ApplyAppConfig()
        {
            try
            {
                string initialDir = ConfigurationManager.AppSettings["InitialDirectory"];
                string presentationToConvert = ConfigurationManager.AppSettings["PresentationToConvert"];
                string outputDir = ConfigurationManager.AppSettings["OutputDirectory"];
                string swfFilename = ConfigurationManager.AppSettings["SwfFilename"];

                // ExecutablePath is a file path, not a folder. SelectPresentationButton_Click
                // replaces any InitialDirectory that is not an existing directory with the current
                // directory.
                PresentationOpenFileDialog.InitialDirectory = initialDir ?? Application.ExecutablePath;
                if (presentationToConvert != null)
                {
                    PowerPointFileTextBox.Text = presentationToConvert;
                }

                if (outputDir != null)
                {
                    ConvertToDirectoryTextBox.Text = outputDir;
                }

                if (swfFilename != null)
                {
                    SwfOutputFilenameTextBox.Text = swfFilename;
                }

                // Controls are enabled only when all four settings are present; otherwise the
                // text-change handlers decide.
                if (initialDir != null && presentationToConvert != null && outputDir != null && swfFilename != null)
                {
                    this.EnableControls();
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Updates Full and returns the current text of tbUser and tbKey as a two-element array.
        /// The callers shown ignore the return value and read the boxes again afterwards. If a
        /// stored username and key exist, both boxes are disabled so they cannot be edited.
        /// </summary>
        private string[] checkUserAndKey()
        {           
            string[] tmp = norvolix.Licensing.License.getUsernameAndKey();
            if (tmp != null)
            {
                tbUser.Enabled = false;
                tbKey.Enabled = false;
            }
                       
            bool first = false;
            // The stored soft license is checked first. The typed credentials are tried as a soft
            // license only when that check fails.
            bool test = norvolix.Licensing.License.Check(norvolix.Licensing.License.LicenseType.Soft) == norvolix.Licensing.License.CheckResult.Correct;
            if (!test)
                first = norvolix.Licensing.License.Check(tbUser.Text, tbKey.Text, norvolix.Licensing.License.LicenseType.Soft) == norvolix.Licensing.License.CheckResult.Correct;
            // Full is assigned only when the typed soft check did not pass and isCheating returns
            // false. Otherwise Full keeps its previous value, which is false at start.
            if (!first && !norvolix.Licensing.License.isCheating())
            {
                // The typed credentials are checked only when neither box holds "demo". For
                // example, user "u1" with key "demo" falls through to the check of the stored full
                // license.
                if (tbUser.Text != "demo" && tbKey.Text != "demo")
                    Full = norvolix.Licensing.License.Check(tbUser.Text, tbKey.Text, norvolix.Licensing.License.LicenseType.Full) == norvolix.Licensing.License.CheckResult.Correct;
                else
                    Full = norvolix.Licensing.License.Check(norvolix.Licensing.License.LicenseType.Full) == norvolix.Licensing.License.CheckResult.Correct;
            }
            tmp = new string[2] { tbUser.Text, tbKey.Text };
            return tmp;
        }

        public MainForm()
        {
            InitializeComponent();
            // Replaces the designer Maximum of 2 with the library's limit. Minimum stays 1, which
            // is the value used for the default quality.
            this.ImageQualityTrackBar.Maximum = FenviTecConverter.MaxImageQuality;
        }
        private bool Trial = false;
        /// <summary>
        /// Written only by checkUserAndKey.
        /// </summary>
        private bool Full = false;

        /// <summary>
        /// Validates the inputs, copies every option from the controls onto a new converter, and
        /// then runs the conversion on a worker thread under a modal StatusWindow. Every validation
        /// failure shows a message and returns before the controls are disabled.
        /// </summary>
        private void convertSwfButton_Click(object sender, System.EventArgs e)
        {


            if (File.Exists(this.PowerPointFileTextBox.Text))
            {
                int startSlideIndex;
                int endSlideIndex;
                // The test uses Contains, so "deck.swf", "deck.exe" and even "deck.swfx" all
                // become "deck". ".swf" is appended again when the output paths are built. Setting
                // Text here fires SwfFileNameTextBox_TextChanged.
                if (this.SwfOutputFilenameTextBox.Text.Contains(".swf") || this.SwfOutputFilenameTextBox.Text.Contains(".exe"))
                    this.SwfOutputFilenameTextBox.Text = Path.GetFileNameWithoutExtension(this.SwfOutputFilenameTextBox.Text);
                if (this.ConvertToDirectoryTextBox.Text == null)
                {
                    MessageBox.Show("Incorrect folder path to save .swf file !", "Folder Path Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // If the folder cannot be created, for example because the path is empty or
                // invalid, a "Converted" folder under the current working directory is created and
                // written back to the box.
                try
                {
                    if (!Directory.Exists(this.ConvertToDirectoryTextBox.Text))
                        Directory.CreateDirectory(this.ConvertToDirectoryTextBox.Text);
                }
                catch
                {
                    Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "Converted"));
                    this.ConvertToDirectoryTextBox.Text = Path.Combine(Directory.GetCurrentDirectory(), "Converted");
                }

                // Set the FenviTec converter properties
                FenviTecConverter converter = new FenviTecConverter(string.Empty) { PresentationPath = this.PowerPointFileTextBox.Text, OutputDirectory = this.ConvertToDirectoryTextBox.Text, SlideToSlideMode = this.SlideToSlideModeCheckBox.Checked };
                if (this.SlideToSlideModeCheckBox.Checked)
                    converter.SlideToSlidePause = Convert.ToInt32(SlideToSlidePauseUpDown.Value);


                converter.ConvertSlideAnimation = this.ConvertAnimationCheckBox.Checked;
                converter.ConvertSlideTransitions = this.ConvertTransitionsCheckBox.Checked;
                // Item 1 of SelectActionBox is "to .EXE". Item 0 (SWF) and item 2 (thumbnails)
                // both leave this false.
                converter.ConvertToExe = (SelectActionBox.SelectedIndex == 1) ? true : false;
                converter.EffectOnClick = ByClickRBtn.Checked;
                converter.IsAnimationAutomated = AutoAnimRBtn.Checked;
                converter.GenerateXml = GenerateXmlCheckBox.Checked;

                // The up-down uses the NumericUpDown default range of 0 to 100, so the value
                // always fits a UInt16.
                converter.DefaultAnimationDelay = Convert.ToUInt16(AutomatedAnimationDelayNumericUpDown.Value);


                // Called here, before the box text is copied to the converter, so that Full is
                // updated and the boxes are locked when a stored license exists.
                checkUserAndKey();
                // Holds the plain name. ConvertorEventHandler passes Convert a separate,
                // time-stamped path.
                converter.FileToWriteTo = Path.Combine(this.ConvertToDirectoryTextBox.Text, this.SwfOutputFilenameTextBox.Text + ".swf");

                converter.EmbedFont = cbEmbedFont.Checked;

                converter.LicenseUser = tbUser.Text;
                converter.LicenseKey = tbKey.Text;

                // Check image quality
                converter.ImageQuality = (this.DefaultImageQualityCheckBox.Checked) ? 1 : this.ImageQualityTrackBar.Value;

                converter.ZippedOut = this.ZipOrNotCheckBox.Checked;

                // Both up-downs allow whole numbers from 1 to 1000, so the casts and TryParse
                // calls yield the same integers. A start of 5 with an end of 3 shows the message
                // and starts nothing. StartSlideNumericUpDown_ValueChanged raises End when Start
                // passes it, but End can still be lowered by hand.
                if (this.BaseOptionRangeConvertCheckBox.Checked)
                {
                    startSlideIndex = (int)this.StartSlideNumericUpDown.Value;
                    endSlideIndex = (int)this.EndSlideNumericUpDown.Value;
                    if (!Int32.TryParse(this.StartSlideNumericUpDown.Value.ToString(), out startSlideIndex))
                        if (Int32.TryParse(this.EndSlideNumericUpDown.Value.ToString(), out endSlideIndex))
                        {
                            MessageBox.Show("Converter slide indexes are not correctly input", "Converter slide indexes Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                    if (startSlideIndex > endSlideIndex)
                    {
                        MessageBox.Show("Converter slide start index is more than end one", "Converter slide indexes Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    converter.OnlyForNextSlides = true;
                    converter.StartSlideIndex = startSlideIndex;
                    converter.EndSlideIndex = endSlideIndex;
                }


                // The loop box can only switch PlayCircle on; a true value already on the
                // converter is kept.
                if (converter.PlayCircle == false)
                {
                    converter.PlayCircle = this.LoopCheckBox.Checked;
                }

                // Both up-downs have a minimum of 5, so this branch runs with the designer values.
                // Those values are 100 for each axis, and SetScaleBox is hidden, so 100 is passed
                // unless the values are changed in code.
                if (ScaleXNumericUpdown.Value > 0 && ScaleYNumericUpdown.Value > 0)
                {
                    converter.ScaleX = (float)ScaleXNumericUpdown.Value;
                    converter.ScaleY = (float)ScaleYNumericUpdown.Value;
                }

                if (this.EachSlideIntoSeparateSwfCheckBox.Checked)
                {
                    converter.SeparateSlides = true;
                }
                if (this.HideNavigationPanelCheckBox.Checked)
                {
                    converter.HideNavigationPanel = true;
                }

                // When "Keep input quality" is unchecked, frequency and bitrate come from the
                // combo boxes' bound Value members. Type is 0 for stereo and 1 for mono.
                if (this.cbConvertAudio.Checked)
                {
                    converter.AudioProperties.ConvertAudio = true;
                    if (!this.cbInputQuality.Checked)
                    {
                        converter.AudioProperties.InputQuality = false;
                        converter.AudioProperties.Frequency = (uint)ddFrequency.SelectedValue;
                        converter.AudioProperties.Type = (uint)((StereoRadioBtn.Checked) ? 0 : 1);
                        converter.AudioProperties.Bitrate = (uint)ddBitrate.SelectedValue;
                    }
                }
                else
                {
                    converter.AudioProperties.ConvertAudio = false;
                }

                try
                {
                    // Order matters here. The controls are disabled, the status window receives
                    // both the converter and the thread, and the thread starts. ShowDialog then
                    // blocks this handler until the window closes, and the FormClosed handler
                    // re-enables the controls and records the results.
                    this._folderToOpen = this.ConvertToDirectoryTextBox.Text;

                    this._converter = converter;
                    // The status window receives both the converter and the thread. The thread
                    // starts once the window is set, so the worker's Close always finds it.
                    _convertionThread = new System.Threading.Thread(this.ConvertorEventHandler);
                    this.DisableControls();

                    this._statusWindow = new StatusWindow(converter, _convertionThread, this.CloseStatusWindowCloseCheckBox.Checked);
                    _convertionThread.Start();
                    this._statusWindow.FormClosed += delegate(object o, FormClosedEventArgs g)
                    {
                        this.EnableControls();
                        _generatedSwfFileName = this.SwfOutputFilenameTextBox.Text + ".swf";
                        _generatedSwfDirectoryName = this.ConvertToDirectoryTextBox.Text;
                        // The frame indexes are read from the converter after the window closes.
                        // They are kept for WriteSlidesHtml.
                        this._slideFrameIndexes = converter.SlideFrameIndexes;
                    };
                    this._statusWindow.ShowDialog();

                }
                catch
                {
                    // Catches only exceptions raised on the UI thread while setting up or showing
                    // the window. Failures inside Convert are handled on the worker in
                    // ConvertorEventHandler.
                    MessageBox.Show("FenviTecConverter could not convert presentation: " + this.PowerPointFileTextBox.Text, "General convertion error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            else
            {
                MessageBox.Show("Please select valid PowerPoint file", "File not found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Runs on the worker thread and reads the text boxes from there. On success it opens the
        /// output folder with the shell. On failure it shows a message and closes the status
        /// window, which raises the FormClosed handler that re-enables the form.
        /// </summary>
        private void ConvertorEventHandler()
        {
            try
            {
                // TimeOfDay prints as "hh:mm:ss.fffffff" (or "hh:mm:ss" on a whole second). After
                // the colons are replaced, Substring(0, 8) keeps "hh_mm_ss". For example, 14:05:09.1234567 gives "movie_14_05_09.swf".
                this._converter.Convert(Path.Combine(this.ConvertToDirectoryTextBox.Text, this.SwfOutputFilenameTextBox.Text + "_" + (DateTime.Now.TimeOfDay.ToString()).Replace(":", "_").Substring(0, 8) + ".swf"));
                System.Diagnostics.Process.Start(_folderToOpen);
            }
            catch (PowerPointSupportFileExtException)
            {

                // An unsupported presentation version gets its own message before the status
                // window is closed.
                MessageBox.Show(@"Unsupported PPT file version", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this._statusWindow.Close();
            }
            catch (Exception exc)
            {
                // An aborted thread closes the window without a message. Close is wrapped in try
                // because the window may already be gone.
                if (!(exc is ThreadAbortException))
                    MessageBox.Show(exc.Message, "PPT 2 SWF SDK internal error occurred", MessageBoxButtons.OK, MessageBoxIcon.Error);
                try
                {
                    this._statusWindow.Close();
                }
                catch { }
            }
        }

        /// <summary>
        /// Enables the same five controls that DisableControls turns off. The path boxes and their
        /// browse buttons are never disabled, so the inputs can always be changed.
        /// </summary>
        private void EnableControls()
        {
            this.tabControl1.Enabled = true;
            this.btnMoreOptions.Enabled = true;
            this.ConvertFenviTecButton.Enabled = true;
            this.ConvertThumbnailsButton.Enabled = true;
            this.SelectActionBox.Enabled = true;
        }

        private void DisableControls()
        {
            this.tabControl1.Enabled = false;
            this.btnMoreOptions.Enabled = false;
            this.ConvertThumbnailsButton.Enabled = false;
            this.ConvertFenviTecButton.Enabled = false;

            this.SelectActionBox.Enabled = false;
        }

        /// <summary>
        /// Although Multiselect is on, only FileName (the first selected file) is used. Setting the
        /// text fires pptOpenFilePathTextBox_TextChanged, which fills in the movie name and the
        /// output folder.
        /// </summary>
        private void SelectPresentationButton_Click(object sender, System.EventArgs e)
        {
            this.PresentationOpenFileDialog.Multiselect = true;

            if (!Directory.Exists(this.PresentationOpenFileDialog.InitialDirectory))
            {
                this.PresentationOpenFileDialog.InitialDirectory = Directory.GetCurrentDirectory();
            }

            if (this.PresentationOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.PowerPointFileTextBox.Text = this.PresentationOpenFileDialog.FileName;
                this.EnableControls();
            }
            this.PowerPointFileTextBox.SelectAll();
            this.ConvertToDirectoryTextBox.SelectAll();
        }

        /// <summary>
        /// When the picker is cancelled, the folder box keeps its text; either way the text is
        /// selected.
        /// </summary>
        private void selectSaveSwfFolderButton_Click_1(object sender, System.EventArgs e)
        {
            if (this.SaveSwfFolderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                this.ConvertToDirectoryTextBox.Text = this.SaveSwfFolderBrowserDialog.SelectedPath;
            }
            this.ConvertToDirectoryTextBox.SelectAll();
        }

        /// <summary>
        /// Produces the thumbnail pages synchronously on the UI thread. Both HTML names must end in
        /// "html" and the output folder must be non-blank. Output goes into a new "thumbs_hh_mm_ss"
        /// subfolder; for example, 09:30:00 gives "thumbs_09_30_00".
        /// </summary>
        private void button2_Click(object sender, System.EventArgs e)
        {
            if (!checkFileExt(ThumbnailStartFileTextBox.Text, "html"))
            {
                MessageBox.Show("Incorrect index .html  filename!", "Html  Filename Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (!checkFileExt(ThumbnailSlidesHtmlTextBox.Text, "html"))
            {
                MessageBox.Show("Incorrect slides .html file name!", "Html  Filename Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (ConvertToDirectoryTextBox.Text.Trim() == string.Empty)
            {
                MessageBox.Show("Incorrect folder path to save .swf file!", "Invalid path", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Set properties for thumbnail producing
            ThumbnailProducer thumbnailProducer = new ThumbnailProducer() { PresentationPath = this.PowerPointFileTextBox.Text };

            string ConvertToDirectoryText = string.Empty;
            try
            {
                if (!Directory.Exists(this.ConvertToDirectoryTextBox.Text))
                {
                    Directory.CreateDirectory(ConvertToDirectoryTextBox.Text);
                    ConvertToDirectoryText = ConvertToDirectoryTextBox.Text;
                }

            }
            catch
            {
                ConvertToDirectoryText = Path.Combine(Directory.GetCurrentDirectory(), "Converted");
                Directory.CreateDirectory(ConvertToDirectoryText);
                this.ConvertToDirectoryTextBox.Text = ConvertToDirectoryText;
            }
            // TimeOfDay prints "hh:mm:ss" possibly followed by a fraction, so the first eight
            // characters are always hours, minutes and seconds.
            string thumbsDirectory = "thumbs_" + (DateTime.Now.TimeOfDay.ToString()).Replace(":", "_").Substring(0, 8);
            thumbnailProducer.OutputDirectory = Path.Combine(this.ConvertToDirectoryTextBox.Text, thumbsDirectory);
            thumbnailProducer.IndexHTMLName = ThumbnailStartFileTextBox.Text;
            thumbnailProducer.ImageFormat = this.ImageFormatStatus();
            thumbnailProducer.SlidesHTMLName = ThumbnailSlidesHtmlTextBox.Text;

            // Check the licensing and pass the licensing in case the user is license registered
            checkUserAndKey();
            // These are set on the ThumbnailProducer type rather than on this instance, and the
            // values are trimmed.
            ThumbnailProducer.LicenseUser = tbUser.Text.Trim();
            ThumbnailProducer.LicenseKey = tbKey.Text.Trim();

            // Check the range of converting
            if (this.BaseOptionRangeConvertCheckBox.Checked)
            {
                int startSlideIndex = (int)this.StartSlideNumericUpDown.Value;
                int endSlideIndex = (int)this.EndSlideNumericUpDown.Value;
                if (!Int32.TryParse(this.StartSlideNumericUpDown.Value.ToString(), out startSlideIndex))
                    if (Int32.TryParse(this.EndSlideNumericUpDown.Value.ToString(), out endSlideIndex))
                    {
                        MessageBox.Show("Converter slide indexes are not correctly input", "Converter slide indexes Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                if (startSlideIndex > endSlideIndex)
                {
                    MessageBox.Show("Converter slide start index is more than end one", "Converter slide indexes Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                thumbnailProducer.OnlyForNextSlides = true;
                thumbnailProducer.StartSlideIndex = startSlideIndex;
                thumbnailProducer.EndSlideIndex = endSlideIndex;
            }

            // Change the mouse cursor and disable the application controls to not interrupt the converting
            Cursor initialCursor = this.Cursor;
            // Only direct children of the form are switched to the wait cursor. Controls already
            // showing it are not recorded, so the finally block restores exactly the cursors that
            // were changed.
            Dictionary<Control, Cursor> initialControlsValues = new Dictionary<Control, Cursor>();
            try
            {
                foreach (Control ctrl in this.Controls)
                {
                    if (ctrl.Cursor != Cursors.WaitCursor)
                    {
                        initialControlsValues.Add(ctrl, ctrl.Cursor);
                        ctrl.Cursor = Cursors.WaitCursor;
                    }
                }

                this.Cursor = Cursors.WaitCursor;

                // Blocks the UI thread until Produce returns. Afterwards the output folder opens,
                // and the slides page opens in Internet Explorer only if the file exists.
                thumbnailProducer.Produce();
                Process.Start(ConvertToDirectoryTextBox.Text);
                string slidesFile = Path.Combine(thumbnailProducer.OutputDirectory, thumbnailProducer.SlidesHTMLName);
                if (File.Exists(slidesFile))
                {
                    Process.Start("iexplore.exe", "\"" + slidesFile + "\"");
                }
            }
            catch
            {
                // Any failure in Produce or in the Process.Start calls shows this message; the
                // finally block still restores the cursors.
                MessageBox.Show("Power Point could not open current presentation: " + this.PowerPointFileTextBox.Text, "Supporting .pptx Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Return the datas to default
                foreach (Control ctrl in initialControlsValues.Keys)
                {
                    ctrl.Cursor = initialControlsValues[ctrl];
                }
                this.Cursor = initialCursor;
            }
        }

        /// <summary>
        /// JPG wins if checked, then PNG; BMP is the fallback when neither is checked.
        /// </summary>
        private string ImageFormatStatus()
        {
            return (this.JpgRadiobtn.Checked) ? "JPG" : ((this.PngRadiobtn.Checked) ? "PNG" : "BMP");
        }

        /// <summary>
        /// Writes thumbnails into "&lt;movie name&gt;.thumbs" under the output folder. The HTML
        /// names are prefixed with "..\" so the producer's index and slides pages land one level
        /// up. Those two pages are then deleted and replaced by the slide page from
        /// WriteSlidesHtml. A Produce error is shown, but the method continues.
        /// </summary>
        private void _GenerateSlideBySlideHtml()
        {
            // Set properties for thumbnail producing
            ThumbnailProducer thumbnailProducer = new ThumbnailProducer() { PresentationPath = this.PowerPointFileTextBox.Text };

            string ConvertToDirectoryText = "";
            ConvertToDirectoryText = ConvertToDirectoryTextBox.Text + ConvertToDirectoryText;
            try
            {
                if (!Directory.Exists(ConvertToDirectoryText))
                {
                    Directory.CreateDirectory(ConvertToDirectoryText);
                }
            }
            catch
            {
                ConvertToDirectoryText = Directory.GetCurrentDirectory() + "\\Converted";
                Directory.CreateDirectory(ConvertToDirectoryText);
                this.ConvertToDirectoryTextBox.Text = ConvertToDirectoryText;
            }

            string swfFilename = SwfOutputFilenameTextBox.Text;
            if (!Directory.Exists(Path.Combine(ConvertToDirectoryText, swfFilename + ".thumbs")))
                Directory.CreateDirectory(Path.Combine(ConvertToDirectoryText, swfFilename + ".thumbs"));
            thumbnailProducer.OutputDirectory = Path.Combine(ConvertToDirectoryText, swfFilename + ".thumbs");
            thumbnailProducer.IndexHTMLName = "..\\" + ThumbnailStartFileTextBox.Text;
            thumbnailProducer.ImageFormat = this.ImageFormatStatus();
            thumbnailProducer.SlidesHTMLName = "..\\" + ThumbnailSlidesHtmlTextBox.Text;

            try
            {
                thumbnailProducer.Produce();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "Thumbnail producing error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Example: with output C:\Out and name deck, the index page is
            // C:\Out\deck.thumbs\..\index.html, which resolves to C:\Out\index.html.
            string filepath1 = Path.Combine(thumbnailProducer.OutputDirectory, thumbnailProducer.IndexHTMLName);
            string filepath2 = Path.Combine(thumbnailProducer.OutputDirectory, thumbnailProducer.SlidesHTMLName);
            if (File.Exists(filepath1))
            {
                File.Delete(filepath1);
            }
            if (File.Exists(filepath2))
            {
                File.Delete(filepath2);
            }

            try
            {
                // Generate the slide by slide html pages
                this.WriteSlidesHtml(swfFilename, this.ImageFormatStatus(), this._slideFrameIndexes);

                Process.Start(this._folderToOpen);
            }
            catch
            {
                MessageBox.Show("Cannot generate slides HTML page", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Writes generated slides.html file.
        /// </summary>
        private void WriteSlidesHtml(string swfFilename, string format, int[] frames)
        {
            // Writes "<swfFilename>.html" into the folder of the last conversion, overwriting any
            // existing file. The using block closes the writer even if Build throws.
            string filePath = Path.Combine(_generatedSwfDirectoryName, swfFilename + ".html");
            using (TextWriter writer = File.CreateText(filePath))
            {
                writer.WriteLine(SlidesHtml.SlidesPageBuilder.Build(swfFilename, format, frames));
            }
        }

        /// <summary>
        /// Fills in the movie name and a "Converted" subfolder from the presentation path. For
        /// example, C:\Decks\Q1.pptx gives "Q1" and C:\Decks\Converted.
        /// </summary>
        private void pptOpenFilePathTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // If the user copied the presentation file link then delete the quotes
            if (this.PowerPointFileTextBox.Text.IndexOf("\"") >= 0)
            {
                // Reassigning Text runs this handler again, this time with the quotes already
                // removed.
                this.PowerPointFileTextBox.Text = this.PowerPointFileTextBox.Text.Trim('\"');
            }

            // Change the "Convert to" path and the generated swf name accordingly to the chosen presentation path
            string name = Path.GetFileNameWithoutExtension(PowerPointFileTextBox.Text);

            SwfOutputFilenameTextBox.Text = name;
            try
            {
                // GetDirectoryName throws on illegal characters and returns null for a root path;
                // either case leaves the folder box unchanged.
                this.ConvertToDirectoryTextBox.Text = Path.Combine(Path.GetDirectoryName(this.PowerPointFileTextBox.Text), "Converted");
            }
            catch { }

            // Enable or disable other conrols on the form
            ValidateControls();
        }

        /// <summary>
        /// Checks only that both boxes are non-empty; whether the file or folder exists is checked
        /// when converting.
        /// </summary>
        private void ValidateControls()
        {
            if (this.PowerPointFileTextBox.Text.Length != 0 && this.ConvertToDirectoryTextBox.Text.Length != 0)
            {
                this.EnableControls();
            }
            else
            {
                this.DisableControls();
            }
        }

        /// <summary>
        /// Starts the form in its compact height of 152. The logo is stretched to fill the area
        /// left of and above the bottom of the action box.
        /// </summary>
        private void Form1_Load(object sender, System.EventArgs e)
        {
            SelectActionBox.SelectedValue = SelectActionBox.Items[0];
            SelectActionBox.Text = SelectActionBox.Items[0].ToString();
            this.FillAudioSettingsDropDowns();
            this.Height = 152;
            this.LeftSideLogoPicture.Width = SelectActionBox.Location.X - 1;
            this.LeftSideLogoPicture.Height = SelectActionBox.Location.Y + SelectActionBox.Height;
            this.LeftSideLogoPicture.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            string curDir = Directory.GetCurrentDirectory();
            // If the current directory does not contain the "Samples\Precompiled" segment, the
            // path is left unchanged. File.Exists is then false for a directory, so the warning is
            // shown.
            string fileName = curDir.Replace("Samples\\Precompiled", @"Help\FENVITEC SDK.chm");

            if (File.Exists(fileName))
                System.Diagnostics.Process.Start(fileName);
            else
                MessageBox.Show("File of documentation does not exists", "File exists error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void chkSpecSlides_CheckedChanged(object sender, System.EventArgs e)
        {
            // Toggles the group box rather than copying Checked. The two stay in step because both
            // start off and only this handler changes the group box.
            this.SpecifiedSlidesGroupBox.Enabled = !this.SpecifiedSlidesGroupBox.Enabled;
            this.StartSlideNumericUpDown.Focus();
            this.StartSlideNumericUpDown.Select(1, 1);
        }

        private void SwfSaveFilePathTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateControls();
        }

        private void SwfFileNameTextBox_TextChanged(object sender, System.EventArgs e)
        {
            this.ValidateControls();
            // The movie name box becomes editable only when both path boxes contain non-blank
            // text.
            this.SwfOutputFilenameTextBox.Enabled = this.PowerPointFileTextBox.Text.Trim().Length != 0 && this.ConvertToDirectoryTextBox.Text.Trim().Length != 0;
        }

        private void DefaultHandlerButton_Click(object sender, System.EventArgs e)
        {
            // The path is built from the name box as typed, without adding an extension. An
            // existing file is opened through its shell association.
            string swfFile = this.ConvertToDirectoryTextBox.Text + "\\" + this.SwfOutputFilenameTextBox.Text;
            if (File.Exists(swfFile))
            {
                System.Diagnostics.Process.Start(swfFile);
            }
            else
            {
                MessageBox.Show("The target file doesn't exist", string.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void GenerateThumbnailSlidesButton_Click(object sender, System.EventArgs e)
        {
            this._GenerateSlideBySlideHtml();
        }

        private void SlideToSlideModeCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            this.SlideToSlidePauseUpDown.Enabled = this.SlideToSlideModeCheckBox.Checked;
        }

        private void DefaultImageQualityCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            this.ImageQualityTrackBar.Enabled = !this.DefaultImageQualityCheckBox.Checked;
            // Checking the default box also snaps the slider back to 1, the value the conversion
            // uses in that case.
            if (DefaultImageQualityCheckBox.Checked)
                this.ImageQualityTrackBar.Value = 1;
        }

        /// <summary>
        /// The combo boxes bind to lists of DDItemsList; ValueMember and DisplayMember name that
        /// type's properties. The defaults are index 2 (44100 Hz) and index 1 (128 kb/s), the same
        /// values cbInputQuality_CheckedChanged restores.
        /// </summary>
        private void FillAudioSettingsDropDowns()
        {
            ArrayList dditems = new ArrayList();

            dditems.Add(new DDItemsList(11025, " 11 kHz "));
            dditems.Add(new DDItemsList(22050, " 22 kHz "));
            dditems.Add(new DDItemsList(44100, " 44 kHz "));
            this.ddFrequency.DataSource = dditems;
            this.ddFrequency.ValueMember = "Value"; // value of the item
            this.ddFrequency.DisplayMember = "ItemName"; // value to display to the user
            this.ddFrequency.SelectedIndex = 2; //44kHz

            dditems = new ArrayList();
            dditems.Add(new DDItemsList(1, @"Mono"));
            dditems.Add(new DDItemsList(0, @"Stereo"));

            dditems = new ArrayList();
            dditems.Add(new DDItemsList(32, "32 kb/s"));
            dditems.Add(new DDItemsList(128, "128 kb/s"));
            dditems.Add(new DDItemsList(196, "196 kb/s"));
            dditems.Add(new DDItemsList(320, "320 kb/s"));
            this.ddBitrate.DataSource = dditems;
            this.ddBitrate.ValueMember = "Value"; // value of the item
            this.ddBitrate.DisplayMember = "ItemName"; // value to display to the user
            this.ddBitrate.SelectedIndex = 1;
        }

        private void PreviewGroupBox_Enter(object sender, System.EventArgs e)
        {

        }

        private void cbInputQuality_CheckedChanged(object sender, EventArgs e)
        {
            // While input quality is kept, the audio type, frequency and bitrate controls are
            // disabled and reset to stereo, 128 kb/s and 44 kHz.
            this.AudioTypeBox.Enabled = ddFrequency.Enabled = ddBitrate.Enabled = !cbInputQuality.Checked;
            if (cbInputQuality.Checked)
            {
                StereoRadioBtn.Checked = true;
                ddBitrate.SelectedIndex = 1;
                ddFrequency.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Toggles between the compact and expanded layouts. Expanding turns on AutoSize so the
        /// form grows around the tab control. Collapsing subtracts the tab control height. Each
        /// expansion overwrites the credential boxes with the stored username and key, or with
        /// "demo" when none are stored.
        /// </summary>
        private void btnMoreOptions_Click(object sender, EventArgs e)
        {
            if (!tabControl1.Visible)
            {
                tabControl1.Visible = true;
                this.AutoSize = true;
                btnMoreOptions.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                btnMoreOptions.Text = "Less";
                this.LeftSideLogoPicture.Image = global::FenviTecSampleCSharpNS.Properties.Resources.interface2;

                this.LeftSideLogoPicture.Width = SelectActionBox.Location.X - 1;
                this.LeftSideLogoPicture.Height = tabControl1.Location.Y + tabControl1.Height;
                this.LeftSideLogoPicture.SizeMode = PictureBoxSizeMode.StretchImage;

                string[] tmp = norvolix.Licensing.License.getUsernameAndKey();
                if (tmp != null)
                {
                    tbUser.Text = tmp[0];
                    tbKey.Text = tmp[1];
                    tbUser.Enabled = false;
                    tbKey.Enabled = false;
                }
                else
                {
                    tbUser.Text = "demo";
                    tbKey.Text = "demo";
                }

            }
            else
            {
                btnMoreOptions.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                btnMoreOptions.Text = "More Options";

                tabControl1.Visible = false;
                this.LeftSideLogoPicture.Image = global::FenviTecSampleCSharpNS.Properties.Resources.interface2mini;
                this.Height = Height - tabControl1.Size.Height;

                this.LeftSideLogoPicture.Width = SelectActionBox.Location.X - 1;
                this.LeftSideLogoPicture.Height = SelectActionBox.Location.Y + SelectActionBox.Height;
                this.LeftSideLogoPicture.SizeMode = PictureBoxSizeMode.StretchImage;
            }
            // The movie name box is enabled only when both path boxes are non-empty.
            this.SwfOutputFilenameTextBox.Enabled = this.PowerPointFileTextBox.Text != "" && this.ConvertToDirectoryTextBox.Text != "";
        }

        private void ConvertTransitionsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.converter-vendor.example");
        }

        /// <summary>
        /// Both convert buttons share one location, so exactly one is shown per action. Items 0
        /// (SWF) and 1 (EXE) use the converter button. Item 2 shows the thumbnail button and opens
        /// the Thumbnails tab, which is index 2.
        /// </summary>
        private void SelectActionBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            tabControl1.SelectedIndex = 0;
            switch (SelectActionBox.SelectedIndex)
            {
                case 0:
                    this.ConvertFenviTecButton.Visible = true;
                    this.ConvertThumbnailsButton.Visible = false;
                    break;
                case 1:
                    this.ConvertFenviTecButton.Visible = true;
                    this.ConvertThumbnailsButton.Visible = false;
                    break;
                case 2:
                    this.ConvertThumbnailsButton.Visible = true;
                    this.ConvertFenviTecButton.Visible = false;
                    tabControl1.SelectedIndex = 2;
                    break;
            }
        }

        /// <summary>
        /// Keeps End at least Start whenever Start changes; for example, Start 7 with End 4 moves
        /// End to 7.
        /// </summary>
        private void StartSlideNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (StartSlideNumericUpDown.Value > EndSlideNumericUpDown.Value)
                EndSlideNumericUpDown.Value = StartSlideNumericUpDown.Value;
        }

        private void ConvertAnimationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            groupBox2.Enabled = ConvertAnimationCheckBox.Checked;
        }

        private void AutoAnimRBtn_CheckedChanged(object sender, EventArgs e)
        {
            // The delay and its unit label apply only to automatic animation.
            AutomatedAnimationDelayNumericUpDown.Enabled = AutoAnimRBtn.Checked;
            MinimumDelayLabel.Enabled = AutoAnimRBtn.Checked;
        }

        private void SlidePauseLabel_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Turning audio on unchecks "Keep input quality", and that handler then enables the rate
        /// controls. Turning audio off checks it again, restoring the default rate values, and
        /// greys it out.
        /// </summary>
        private void cbConvertAudio_CheckedChanged_2(object sender, EventArgs e)
        {
            cbInputQuality.Enabled = cbConvertAudio.Checked;
            cbInputQuality.Checked = !cbConvertAudio.Checked;
        }

        private void SwfOutputFilenameTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Rejects typed characters that are invalid in Windows file names. Text pasted into
            // the box is not filtered.
            if (e.KeyChar == '<' || e.KeyChar == '>' || e.KeyChar == '*' || e.KeyChar == '?' || e.KeyChar == ':' || e.KeyChar == '|' || e.KeyChar == '/' || e.KeyChar == '\\' || e.KeyChar == '\"')
            {
                e.Handled = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Compares the part after the last dot, lowercased, with fileExt exactly, so fileExt must
        /// be lowercase. "Index.HTML" passes, "index.htm" fails, and a name with no dot is compared
        /// whole, so "html" alone passes.
        /// </summary>
        public bool checkFileExt(string fileName, string fileExt)
        {
            string[] preffixes = fileName.Split('.');
            if (preffixes[preffixes.Length - 1].ToLower() == fileExt)
                return true;
            return false;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.PowerPointPresentationLabel = new System.Windows.Forms.Label();
            this.PowerPointFileTextBox = new System.Windows.Forms.TextBox();
            this.PresentationOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.SelectPresentationButton = new System.Windows.Forms.Button();
            this.SaveSwfFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.ConvertToDirectoryLabel = new System.Windows.Forms.Label();
            this.ConvertToDirectoryTextBox = new System.Windows.Forms.TextBox();
            this.OutputDirectoryButton = new System.Windows.Forms.Button();
            this.ImageQualityGroupBox = new System.Windows.Forms.GroupBox();
            this.DefaultImageQualityCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.WorstQualityLabel = new System.Windows.Forms.Label();
            this.BestQualityLabel = new System.Windows.Forms.Label();
            this.ImageQualityTrackBar = new System.Windows.Forms.TrackBar();
            this.BaseOptionRangeConvertCheckBox = new System.Windows.Forms.CheckBox();
            this.SpecifiedSlidesGroupBox = new System.Windows.Forms.GroupBox();
            this.EndSlideNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.BaseStartSlideLabel = new System.Windows.Forms.Label();
            this.BaseEndSlideLabel = new System.Windows.Forms.Label();
            this.StartSlideNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.EachSlideIntoSeparateSwfCheckBox = new System.Windows.Forms.CheckBox();
            this.SwfOutputFilenameTextBox = new System.Windows.Forms.TextBox();
            this.SwfOutputFilenameLabel = new System.Windows.Forms.Label();
            this.ConvertFenviTecButton = new System.Windows.Forms.Button();
            this.ThumbnailSlidesHtmlTextBox = new System.Windows.Forms.TextBox();
            this.ThumbnailStartFileTextBox = new System.Windows.Forms.TextBox();
            this.ThumbnailsStartFileLabel = new System.Windows.Forms.Label();
            this.SlidesWrapperNameLabel = new System.Windows.Forms.Label();
            this.ConvertThumbnailsButton = new System.Windows.Forms.Button();
            this.LoopCheckBox = new System.Windows.Forms.CheckBox();
            this.SlideToSlideModeCheckBox = new System.Windows.Forms.CheckBox();
            this.ConvertAnimationCheckBox = new System.Windows.Forms.CheckBox();
            this.ConvertTransitionsCheckBox = new System.Windows.Forms.CheckBox();
            this.AnimationGroupBox = new System.Windows.Forms.GroupBox();
            this.HideNavigationPanelCheckBox = new System.Windows.Forms.CheckBox();
            this.SlideToSlidePauseUpDown = new System.Windows.Forms.NumericUpDown();
            this.MinimumDelayLabel = new System.Windows.Forms.Label();
            this.AutomatedAnimationDelayNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbKey = new System.Windows.Forms.TextBox();
            this.tbUser = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.HelpLabel = new System.Windows.Forms.LinkLabel();
            this.cbInputQuality = new System.Windows.Forms.CheckBox();
            this.lblBitrate = new System.Windows.Forms.Label();
            this.ddBitrate = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ddFrequency = new System.Windows.Forms.ComboBox();
            this.btnMoreOptions = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.CloseStatusWindowCloseCheckBox = new System.Windows.Forms.CheckBox();
            this.GenerateXmlCheckBox = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.AutoAnimRBtn = new System.Windows.Forms.RadioButton();
            this.ByClickRBtn = new System.Windows.Forms.RadioButton();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.ImageFormatBox = new System.Windows.Forms.GroupBox();
            this.BmpRadiobtn = new System.Windows.Forms.RadioButton();
            this.PngRadiobtn = new System.Windows.Forms.RadioButton();
            this.JpgRadiobtn = new System.Windows.Forms.RadioButton();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.ZipOrNotCheckBox = new System.Windows.Forms.CheckBox();
            this.cbEmbedFont = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cbConvertAudio = new System.Windows.Forms.CheckBox();
            this.AudioTypeBox = new System.Windows.Forms.GroupBox();
            this.StereoRadioBtn = new System.Windows.Forms.RadioButton();
            this.MonoRadioBtn = new System.Windows.Forms.RadioButton();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.SetScaleBox = new System.Windows.Forms.GroupBox();
            this.ScaleYNumericUpdown = new System.Windows.Forms.NumericUpDown();
            this.ScaleXLabel = new System.Windows.Forms.Label();
            this.ScaleYLabel = new System.Windows.Forms.Label();
            this.ScaleXNumericUpdown = new System.Windows.Forms.NumericUpDown();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.SelectActionBox = new System.Windows.Forms.ComboBox();
            this.LeftSideLogoPicture = new System.Windows.Forms.PictureBox();
            this.ImageQualityGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImageQualityTrackBar)).BeginInit();
            this.SpecifiedSlidesGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndSlideNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartSlideNumericUpDown)).BeginInit();
            this.AnimationGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlideToSlidePauseUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutomatedAnimationDelayNumericUpDown)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.ImageFormatBox.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.AudioTypeBox.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SetScaleBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleYNumericUpdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleXNumericUpdown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftSideLogoPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // PowerPointPresentationLabel
            // 
            this.PowerPointPresentationLabel.AutoSize = true;
            this.PowerPointPresentationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PowerPointPresentationLabel.Location = new System.Drawing.Point(87, 18);
            this.PowerPointPresentationLabel.Name = "PowerPointPresentationLabel";
            this.PowerPointPresentationLabel.Size = new System.Drawing.Size(69, 13);
            this.PowerPointPresentationLabel.TabIndex = 0;
            this.PowerPointPresentationLabel.Text = "Presentation:";
            // 
            // PowerPointFileTextBox
            // 
            this.PowerPointFileTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.PowerPointFileTextBox.Location = new System.Drawing.Point(152, 15);
            this.PowerPointFileTextBox.Name = "PowerPointFileTextBox";
            this.PowerPointFileTextBox.Size = new System.Drawing.Size(341, 20);
            this.PowerPointFileTextBox.TabIndex = 1;
            this.PowerPointFileTextBox.TextChanged += new System.EventHandler(this.pptOpenFilePathTextBox_TextChanged);
            // 
            // PresentationOpenFileDialog
            // 
            this.PresentationOpenFileDialog.Filter = "PowerPoint Files(*.ppt; *.pptx; *.pps; *.ppsx;)|*.ppt; *.pptx; *.pps; *.ppsx;";
            this.PresentationOpenFileDialog.RestoreDirectory = true;
            this.PresentationOpenFileDialog.Title = "Pick a PowerPoint file";
            // 
            // SelectPresentationButton
            // 
            this.SelectPresentationButton.Location = new System.Drawing.Point(499, 15);
            this.SelectPresentationButton.Name = "SelectPresentationButton";
            this.SelectPresentationButton.Size = new System.Drawing.Size(24, 22);
            this.SelectPresentationButton.TabIndex = 2;
            this.SelectPresentationButton.Text = "...";
            this.SelectPresentationButton.UseVisualStyleBackColor = true;
            this.SelectPresentationButton.Click += new System.EventHandler(this.SelectPresentationButton_Click);
            // 
            // ConvertToDirectoryLabel
            // 
            this.ConvertToDirectoryLabel.AutoSize = true;
            this.ConvertToDirectoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ConvertToDirectoryLabel.Location = new System.Drawing.Point(87, 42);
            this.ConvertToDirectoryLabel.Name = "ConvertToDirectoryLabel";
            this.ConvertToDirectoryLabel.Size = new System.Drawing.Size(59, 13);
            this.ConvertToDirectoryLabel.TabIndex = 3;
            this.ConvertToDirectoryLabel.Text = "Convert to:";
            // 
            // ConvertToDirectoryTextBox
            // 
            this.ConvertToDirectoryTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.ConvertToDirectoryTextBox.Location = new System.Drawing.Point(152, 39);
            this.ConvertToDirectoryTextBox.Name = "ConvertToDirectoryTextBox";
            this.ConvertToDirectoryTextBox.Size = new System.Drawing.Size(341, 20);
            this.ConvertToDirectoryTextBox.TabIndex = 4;
            this.ConvertToDirectoryTextBox.TextChanged += new System.EventHandler(this.SwfSaveFilePathTextBox_TextChanged);
            // 
            // OutputDirectoryButton
            // 
            this.OutputDirectoryButton.Location = new System.Drawing.Point(499, 39);
            this.OutputDirectoryButton.Name = "OutputDirectoryButton";
            this.OutputDirectoryButton.Size = new System.Drawing.Size(24, 22);
            this.OutputDirectoryButton.TabIndex = 5;
            this.OutputDirectoryButton.Text = "...";
            this.OutputDirectoryButton.UseVisualStyleBackColor = true;
            this.OutputDirectoryButton.Click += new System.EventHandler(this.selectSaveSwfFolderButton_Click_1);
            // 
            // ImageQualityGroupBox
            // 
            this.ImageQualityGroupBox.Controls.Add(this.DefaultImageQualityCheckBox);
            this.ImageQualityGroupBox.Controls.Add(this.label2);
            this.ImageQualityGroupBox.Controls.Add(this.WorstQualityLabel);
            this.ImageQualityGroupBox.Controls.Add(this.BestQualityLabel);
            this.ImageQualityGroupBox.Controls.Add(this.ImageQualityTrackBar);
            this.ImageQualityGroupBox.Location = new System.Drawing.Point(211, 32);
            this.ImageQualityGroupBox.Name = "ImageQualityGroupBox";
            this.ImageQualityGroupBox.Size = new System.Drawing.Size(192, 98);
            this.ImageQualityGroupBox.TabIndex = 14;
            this.ImageQualityGroupBox.TabStop = false;
            // 
            // DefaultImageQualityCheckBox
            // 
            this.DefaultImageQualityCheckBox.AutoSize = true;
            this.DefaultImageQualityCheckBox.BackColor = System.Drawing.Color.White;
            this.DefaultImageQualityCheckBox.Checked = true;
            this.DefaultImageQualityCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.DefaultImageQualityCheckBox.Location = new System.Drawing.Point(0, 0);
            this.DefaultImageQualityCheckBox.Name = "DefaultImageQualityCheckBox";
            this.DefaultImageQualityCheckBox.Size = new System.Drawing.Size(180, 17);
            this.DefaultImageQualityCheckBox.TabIndex = 13;
            this.DefaultImageQualityCheckBox.Text = "Default converted images quality";
            this.DefaultImageQualityCheckBox.UseVisualStyleBackColor = false;
            this.DefaultImageQualityCheckBox.CheckedChanged += new System.EventHandler(this.DefaultImageQualityCheckBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(57, 25);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 19);
            this.label2.TabIndex = 16;
            this.label2.Text = "Optimize quality";
            this.toolTip1.SetToolTip(this.label2, "With Transparency");
            // 
            // WorstQualityLabel
            // 
            this.WorstQualityLabel.AutoSize = true;
            this.WorstQualityLabel.Location = new System.Drawing.Point(6, 67);
            this.WorstQualityLabel.Name = "WorstQualityLabel";
            this.WorstQualityLabel.Size = new System.Drawing.Size(40, 13);
            this.WorstQualityLabel.TabIndex = 14;
            this.WorstQualityLabel.Text = "Normal";
            this.toolTip1.SetToolTip(this.WorstQualityLabel, "Ignore Transparency");
            // 
            // BestQualityLabel
            // 
            this.BestQualityLabel.AutoSize = true;
            this.BestQualityLabel.Location = new System.Drawing.Point(152, 67);
            this.BestQualityLabel.Name = "BestQualityLabel";
            this.BestQualityLabel.Size = new System.Drawing.Size(29, 13);
            this.BestQualityLabel.TabIndex = 15;
            this.BestQualityLabel.Text = "High";
            this.toolTip1.SetToolTip(this.BestQualityLabel, "Loseless format");
            // 
            // ImageQualityTrackBar
            // 
            this.ImageQualityTrackBar.BackColor = System.Drawing.Color.White;
            this.ImageQualityTrackBar.Enabled = false;
            this.ImageQualityTrackBar.LargeChange = 1;
            this.ImageQualityTrackBar.Location = new System.Drawing.Point(9, 38);
            this.ImageQualityTrackBar.Maximum = 2;
            this.ImageQualityTrackBar.Minimum = 1;
            this.ImageQualityTrackBar.Name = "ImageQualityTrackBar";
            this.ImageQualityTrackBar.Size = new System.Drawing.Size(175, 45);
            this.ImageQualityTrackBar.TabIndex = 12;
            this.ImageQualityTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.ImageQualityTrackBar.Value = 1;
            // 
            // BaseOptionRangeConvertCheckBox
            // 
            this.BaseOptionRangeConvertCheckBox.AutoSize = true;
            this.BaseOptionRangeConvertCheckBox.Location = new System.Drawing.Point(9, 54);
            this.BaseOptionRangeConvertCheckBox.Margin = new System.Windows.Forms.Padding(2);
            this.BaseOptionRangeConvertCheckBox.Name = "BaseOptionRangeConvertCheckBox";
            this.BaseOptionRangeConvertCheckBox.Size = new System.Drawing.Size(157, 17);
            this.BaseOptionRangeConvertCheckBox.TabIndex = 3;
            this.BaseOptionRangeConvertCheckBox.Text = "Convert the following slides:";
            this.BaseOptionRangeConvertCheckBox.UseVisualStyleBackColor = true;
            this.BaseOptionRangeConvertCheckBox.CheckedChanged += new System.EventHandler(this.chkSpecSlides_CheckedChanged);
            // 
            // SpecifiedSlidesGroupBox
            // 
            this.SpecifiedSlidesGroupBox.Controls.Add(this.EndSlideNumericUpDown);
            this.SpecifiedSlidesGroupBox.Controls.Add(this.BaseStartSlideLabel);
            this.SpecifiedSlidesGroupBox.Controls.Add(this.BaseEndSlideLabel);
            this.SpecifiedSlidesGroupBox.Controls.Add(this.StartSlideNumericUpDown);
            this.SpecifiedSlidesGroupBox.Enabled = false;
            this.SpecifiedSlidesGroupBox.Location = new System.Drawing.Point(9, 54);
            this.SpecifiedSlidesGroupBox.Name = "SpecifiedSlidesGroupBox";
            this.SpecifiedSlidesGroupBox.Size = new System.Drawing.Size(193, 76);
            this.SpecifiedSlidesGroupBox.TabIndex = 8;
            this.SpecifiedSlidesGroupBox.TabStop = false;
            // 
            // EndSlideNumericUpDown
            // 
            this.EndSlideNumericUpDown.Location = new System.Drawing.Point(76, 48);
            this.EndSlideNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.EndSlideNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.EndSlideNumericUpDown.Name = "EndSlideNumericUpDown";
            this.EndSlideNumericUpDown.Size = new System.Drawing.Size(72, 20);
            this.EndSlideNumericUpDown.TabIndex = 19;
            this.EndSlideNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // BaseStartSlideLabel
            // 
            this.BaseStartSlideLabel.AutoSize = true;
            this.BaseStartSlideLabel.Location = new System.Drawing.Point(17, 24);
            this.BaseStartSlideLabel.Name = "BaseStartSlideLabel";
            this.BaseStartSlideLabel.Size = new System.Drawing.Size(56, 13);
            this.BaseStartSlideLabel.TabIndex = 0;
            this.BaseStartSlideLabel.Text = "Start slide:";
            // 
            // BaseEndSlideLabel
            // 
            this.BaseEndSlideLabel.AutoSize = true;
            this.BaseEndSlideLabel.Location = new System.Drawing.Point(17, 50);
            this.BaseEndSlideLabel.Name = "BaseEndSlideLabel";
            this.BaseEndSlideLabel.Size = new System.Drawing.Size(53, 13);
            this.BaseEndSlideLabel.TabIndex = 1;
            this.BaseEndSlideLabel.Text = "End slide:";
            // 
            // StartSlideNumericUpDown
            // 
            this.StartSlideNumericUpDown.Location = new System.Drawing.Point(76, 22);
            this.StartSlideNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.StartSlideNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartSlideNumericUpDown.Name = "StartSlideNumericUpDown";
            this.StartSlideNumericUpDown.Size = new System.Drawing.Size(72, 20);
            this.StartSlideNumericUpDown.TabIndex = 18;
            this.StartSlideNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.StartSlideNumericUpDown.ValueChanged += new System.EventHandler(this.StartSlideNumericUpDown_ValueChanged);
            // 
            // EachSlideIntoSeparateSwfCheckBox
            // 
            this.EachSlideIntoSeparateSwfCheckBox.AutoSize = true;
            this.EachSlideIntoSeparateSwfCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EachSlideIntoSeparateSwfCheckBox.Location = new System.Drawing.Point(9, 32);
            this.EachSlideIntoSeparateSwfCheckBox.Name = "EachSlideIntoSeparateSwfCheckBox";
            this.EachSlideIntoSeparateSwfCheckBox.Size = new System.Drawing.Size(181, 17);
            this.EachSlideIntoSeparateSwfCheckBox.TabIndex = 2;
            this.EachSlideIntoSeparateSwfCheckBox.Text = "Split slides into separated movies";
            this.EachSlideIntoSeparateSwfCheckBox.UseVisualStyleBackColor = true;
            // 
            // SwfOutputFilenameTextBox
            // 
            this.SwfOutputFilenameTextBox.Enabled = false;
            this.SwfOutputFilenameTextBox.Location = new System.Drawing.Point(104, 6);
            this.SwfOutputFilenameTextBox.Name = "SwfOutputFilenameTextBox";
            this.SwfOutputFilenameTextBox.Size = new System.Drawing.Size(225, 20);
            this.SwfOutputFilenameTextBox.TabIndex = 1;
            this.SwfOutputFilenameTextBox.Text = "file.swf";
            this.SwfOutputFilenameTextBox.TextChanged += new System.EventHandler(this.SwfFileNameTextBox_TextChanged);
            this.SwfOutputFilenameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SwfOutputFilenameTextBox_KeyPress);
            // 
            // SwfOutputFilenameLabel
            // 
            this.SwfOutputFilenameLabel.AutoSize = true;
            this.SwfOutputFilenameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SwfOutputFilenameLabel.Location = new System.Drawing.Point(6, 8);
            this.SwfOutputFilenameLabel.Name = "SwfOutputFilenameLabel";
            this.SwfOutputFilenameLabel.Size = new System.Drawing.Size(92, 13);
            this.SwfOutputFilenameLabel.TabIndex = 0;
            this.SwfOutputFilenameLabel.Text = "New movie name:";
            // 
            // ConvertFenviTecButton
            // 
            this.ConvertFenviTecButton.Enabled = false;
            this.ConvertFenviTecButton.Location = new System.Drawing.Point(240, 64);
            this.ConvertFenviTecButton.Name = "ConvertFenviTecButton";
            this.ConvertFenviTecButton.Size = new System.Drawing.Size(201, 28);
            this.ConvertFenviTecButton.TabIndex = 9;
            this.ConvertFenviTecButton.Text = "&Convert";
            this.ConvertFenviTecButton.UseVisualStyleBackColor = true;
            this.ConvertFenviTecButton.Click += new System.EventHandler(this.convertSwfButton_Click);
            // 
            // ThumbnailSlidesHtmlTextBox
            // 
            this.ThumbnailSlidesHtmlTextBox.Location = new System.Drawing.Point(100, 39);
            this.ThumbnailSlidesHtmlTextBox.Name = "ThumbnailSlidesHtmlTextBox";
            this.ThumbnailSlidesHtmlTextBox.Size = new System.Drawing.Size(105, 20);
            this.ThumbnailSlidesHtmlTextBox.TabIndex = 6;
            this.ThumbnailSlidesHtmlTextBox.Text = "Slides.html";
            // 
            // ThumbnailStartFileTextBox
            // 
            this.ThumbnailStartFileTextBox.Location = new System.Drawing.Point(100, 15);
            this.ThumbnailStartFileTextBox.Name = "ThumbnailStartFileTextBox";
            this.ThumbnailStartFileTextBox.Size = new System.Drawing.Size(105, 20);
            this.ThumbnailStartFileTextBox.TabIndex = 5;
            this.ThumbnailStartFileTextBox.Text = "index.html";
            // 
            // ThumbnailsStartFileLabel
            // 
            this.ThumbnailsStartFileLabel.AutoSize = true;
            this.ThumbnailsStartFileLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ThumbnailsStartFileLabel.Location = new System.Drawing.Point(12, 19);
            this.ThumbnailsStartFileLabel.Name = "ThumbnailsStartFileLabel";
            this.ThumbnailsStartFileLabel.Size = new System.Drawing.Size(74, 13);
            this.ThumbnailsStartFileLabel.TabIndex = 1;
            this.ThumbnailsStartFileLabel.Text = "Start filename:";
            // 
            // SlidesWrapperNameLabel
            // 
            this.SlidesWrapperNameLabel.AutoSize = true;
            this.SlidesWrapperNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SlidesWrapperNameLabel.Location = new System.Drawing.Point(12, 43);
            this.SlidesWrapperNameLabel.Name = "SlidesWrapperNameLabel";
            this.SlidesWrapperNameLabel.Size = new System.Drawing.Size(80, 13);
            this.SlidesWrapperNameLabel.TabIndex = 2;
            this.SlidesWrapperNameLabel.Text = "Slides filename:";
            // 
            // ConvertThumbnailsButton
            // 
            this.ConvertThumbnailsButton.Enabled = false;
            this.ConvertThumbnailsButton.Location = new System.Drawing.Point(240, 64);
            this.ConvertThumbnailsButton.Name = "ConvertThumbnailsButton";
            this.ConvertThumbnailsButton.Size = new System.Drawing.Size(201, 28);
            this.ConvertThumbnailsButton.TabIndex = 8;
            this.ConvertThumbnailsButton.Text = "&Convert";
            this.ConvertThumbnailsButton.UseVisualStyleBackColor = true;
            this.ConvertThumbnailsButton.Click += new System.EventHandler(this.button2_Click);
            // 
            // LoopCheckBox
            // 
            this.LoopCheckBox.AutoSize = true;
            this.LoopCheckBox.Location = new System.Drawing.Point(9, 46);
            this.LoopCheckBox.Name = "LoopCheckBox";
            this.LoopCheckBox.Size = new System.Drawing.Size(86, 17);
            this.LoopCheckBox.TabIndex = 4;
            this.LoopCheckBox.Text = "Loop playing";
            this.LoopCheckBox.UseVisualStyleBackColor = true;
            // 
            // SlideToSlideModeCheckBox
            // 
            this.SlideToSlideModeCheckBox.AutoSize = true;
            this.SlideToSlideModeCheckBox.Location = new System.Drawing.Point(9, 68);
            this.SlideToSlideModeCheckBox.Name = "SlideToSlideModeCheckBox";
            this.SlideToSlideModeCheckBox.Size = new System.Drawing.Size(127, 17);
            this.SlideToSlideModeCheckBox.TabIndex = 0;
            this.SlideToSlideModeCheckBox.Text = "Auto slides transitions";
            this.SlideToSlideModeCheckBox.UseVisualStyleBackColor = true;
            this.SlideToSlideModeCheckBox.CheckedChanged += new System.EventHandler(this.SlideToSlideModeCheckBox_CheckedChanged);
            // 
            // ConvertAnimationCheckBox
            // 
            this.ConvertAnimationCheckBox.AutoSize = true;
            this.ConvertAnimationCheckBox.Checked = true;
            this.ConvertAnimationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ConvertAnimationCheckBox.Location = new System.Drawing.Point(6, 31);
            this.ConvertAnimationCheckBox.Name = "ConvertAnimationCheckBox";
            this.ConvertAnimationCheckBox.Size = new System.Drawing.Size(116, 17);
            this.ConvertAnimationCheckBox.TabIndex = 1;
            this.ConvertAnimationCheckBox.Text = "Convert animations";
            this.ConvertAnimationCheckBox.UseVisualStyleBackColor = true;
            this.ConvertAnimationCheckBox.CheckedChanged += new System.EventHandler(this.ConvertAnimationCheckBox_CheckedChanged);
            // 
            // ConvertTransitionsCheckBox
            // 
            this.ConvertTransitionsCheckBox.AutoSize = true;
            this.ConvertTransitionsCheckBox.Checked = true;
            this.ConvertTransitionsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ConvertTransitionsCheckBox.Location = new System.Drawing.Point(6, 9);
            this.ConvertTransitionsCheckBox.Name = "ConvertTransitionsCheckBox";
            this.ConvertTransitionsCheckBox.Size = new System.Drawing.Size(137, 17);
            this.ConvertTransitionsCheckBox.TabIndex = 0;
            this.ConvertTransitionsCheckBox.Text = "Convert slide transitions";
            this.ConvertTransitionsCheckBox.UseVisualStyleBackColor = true;
            this.ConvertTransitionsCheckBox.CheckedChanged += new System.EventHandler(this.ConvertTransitionsCheckBox_CheckedChanged);
            // 
            // AnimationGroupBox
            // 
            this.AnimationGroupBox.Controls.Add(this.HideNavigationPanelCheckBox);
            this.AnimationGroupBox.Controls.Add(this.SlideToSlidePauseUpDown);
            this.AnimationGroupBox.Controls.Add(this.LoopCheckBox);
            this.AnimationGroupBox.Controls.Add(this.SlideToSlideModeCheckBox);
            this.AnimationGroupBox.Location = new System.Drawing.Point(221, 9);
            this.AnimationGroupBox.Name = "AnimationGroupBox";
            this.AnimationGroupBox.Size = new System.Drawing.Size(202, 103);
            this.AnimationGroupBox.TabIndex = 8;
            this.AnimationGroupBox.TabStop = false;
            this.AnimationGroupBox.Text = "Playback Options";
            // 
            // HideNavigationPanelCheckBox
            // 
            this.HideNavigationPanelCheckBox.AutoSize = true;
            this.HideNavigationPanelCheckBox.Location = new System.Drawing.Point(9, 23);
            this.HideNavigationPanelCheckBox.Name = "HideNavigationPanelCheckBox";
            this.HideNavigationPanelCheckBox.Size = new System.Drawing.Size(129, 17);
            this.HideNavigationPanelCheckBox.TabIndex = 5;
            this.HideNavigationPanelCheckBox.Text = "Hide navigation panel";
            this.HideNavigationPanelCheckBox.UseVisualStyleBackColor = true;
            // 
            // SlideToSlidePauseUpDown
            // 
            this.SlideToSlidePauseUpDown.Enabled = false;
            this.SlideToSlidePauseUpDown.Location = new System.Drawing.Point(138, 66);
            this.SlideToSlidePauseUpDown.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.SlideToSlidePauseUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.SlideToSlidePauseUpDown.Name = "SlideToSlidePauseUpDown";
            this.SlideToSlidePauseUpDown.Size = new System.Drawing.Size(33, 20);
            this.SlideToSlidePauseUpDown.TabIndex = 2;
            this.SlideToSlidePauseUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // MinimumDelayLabel
            // 
            this.MinimumDelayLabel.AutoSize = true;
            this.MinimumDelayLabel.Enabled = false;
            this.MinimumDelayLabel.Location = new System.Drawing.Point(144, 49);
            this.MinimumDelayLabel.Name = "MinimumDelayLabel";
            this.MinimumDelayLabel.Size = new System.Drawing.Size(30, 13);
            this.MinimumDelayLabel.TabIndex = 11;
            this.MinimumDelayLabel.Text = "(sec)";
            // 
            // AutomatedAnimationDelayNumericUpDown
            // 
            this.AutomatedAnimationDelayNumericUpDown.Enabled = false;
            this.AutomatedAnimationDelayNumericUpDown.Location = new System.Drawing.Point(106, 45);
            this.AutomatedAnimationDelayNumericUpDown.Name = "AutomatedAnimationDelayNumericUpDown";
            this.AutomatedAnimationDelayNumericUpDown.Size = new System.Drawing.Size(34, 20);
            this.AutomatedAnimationDelayNumericUpDown.TabIndex = 10;
            this.AutomatedAnimationDelayNumericUpDown.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbKey);
            this.groupBox1.Controls.Add(this.tbUser);
            this.groupBox1.Controls.Add(this.lblPassword);
            this.groupBox1.Controls.Add(this.lblUsername);
            this.groupBox1.Location = new System.Drawing.Point(7, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(348, 65);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Registration Info";
            // 
            // tbKey
            // 
            this.tbKey.Location = new System.Drawing.Point(81, 40);
            this.tbKey.Name = "tbKey";
            this.tbKey.Size = new System.Drawing.Size(263, 20);
            this.tbKey.TabIndex = 17;
            this.tbKey.Text = "demo";
            // 
            // tbUser
            // 
            this.tbUser.Location = new System.Drawing.Point(81, 16);
            this.tbUser.Name = "tbUser";
            this.tbUser.Size = new System.Drawing.Size(263, 20);
            this.tbUser.TabIndex = 16;
            this.tbUser.Text = "demo";
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(2, 43);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(68, 13);
            this.lblPassword.TabIndex = 15;
            this.lblPassword.Text = "License Key:";
            // 
            // lblUsername
            // 
            this.lblUsername.AutoSize = true;
            this.lblUsername.Location = new System.Drawing.Point(2, 19);
            this.lblUsername.Name = "lblUsername";
            this.lblUsername.Size = new System.Drawing.Size(72, 13);
            this.lblUsername.TabIndex = 14;
            this.lblUsername.Text = "License User:";
            // 
            // HelpLabel
            // 
            this.HelpLabel.AutoSize = true;
            this.HelpLabel.LinkColor = System.Drawing.Color.Blue;
            this.HelpLabel.Location = new System.Drawing.Point(494, 0);
            this.HelpLabel.Name = "HelpLabel";
            this.HelpLabel.Size = new System.Drawing.Size(29, 13);
            this.HelpLabel.TabIndex = 13;
            this.HelpLabel.TabStop = true;
            this.HelpLabel.Text = "Help";
            this.HelpLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // cbInputQuality
            // 
            this.cbInputQuality.AutoSize = true;
            this.cbInputQuality.Checked = true;
            this.cbInputQuality.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbInputQuality.Location = new System.Drawing.Point(6, 19);
            this.cbInputQuality.Name = "cbInputQuality";
            this.cbInputQuality.Size = new System.Drawing.Size(110, 17);
            this.cbInputQuality.TabIndex = 12;
            this.cbInputQuality.Text = "Keep input quality";
            this.cbInputQuality.UseVisualStyleBackColor = true;
            this.cbInputQuality.CheckedChanged += new System.EventHandler(this.cbInputQuality_CheckedChanged);
            // 
            // lblBitrate
            // 
            this.lblBitrate.AutoSize = true;
            this.lblBitrate.Location = new System.Drawing.Point(6, 66);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.Size = new System.Drawing.Size(40, 13);
            this.lblBitrate.TabIndex = 10;
            this.lblBitrate.Text = "Bitrate:";
            // 
            // ddBitrate
            // 
            this.ddBitrate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddBitrate.Enabled = false;
            this.ddBitrate.Location = new System.Drawing.Point(74, 63);
            this.ddBitrate.Name = "ddBitrate";
            this.ddBitrate.Size = new System.Drawing.Size(67, 21);
            this.ddBitrate.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Audio Rate:";
            // 
            // ddFrequency
            // 
            this.ddFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddFrequency.Enabled = false;
            this.ddFrequency.Location = new System.Drawing.Point(74, 39);
            this.ddFrequency.Name = "ddFrequency";
            this.ddFrequency.Size = new System.Drawing.Size(67, 21);
            this.ddFrequency.TabIndex = 5;
            // 
            // btnMoreOptions
            // 
            this.btnMoreOptions.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnMoreOptions.Enabled = false;
            this.btnMoreOptions.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.btnMoreOptions.FlatAppearance.BorderSize = 3;
            this.btnMoreOptions.Location = new System.Drawing.Point(444, 64);
            this.btnMoreOptions.Name = "btnMoreOptions";
            this.btnMoreOptions.Size = new System.Drawing.Size(79, 28);
            this.btnMoreOptions.TabIndex = 16;
            this.btnMoreOptions.Text = "&More Options";
            this.btnMoreOptions.UseVisualStyleBackColor = true;
            this.btnMoreOptions.Click += new System.EventHandler(this.btnMoreOptions_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Location = new System.Drawing.Point(86, 96);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(437, 188);
            this.tabControl1.TabIndex = 17;
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.CloseStatusWindowCloseCheckBox);
            this.tabPage1.Controls.Add(this.GenerateXmlCheckBox);
            this.tabPage1.Controls.Add(this.BaseOptionRangeConvertCheckBox);
            this.tabPage1.Controls.Add(this.EachSlideIntoSeparateSwfCheckBox);
            this.tabPage1.Controls.Add(this.SpecifiedSlidesGroupBox);
            this.tabPage1.Controls.Add(this.ImageQualityGroupBox);
            this.tabPage1.Controls.Add(this.SwfOutputFilenameLabel);
            this.tabPage1.Controls.Add(this.SwfOutputFilenameTextBox);
            this.tabPage1.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(429, 162);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "General";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // CloseStatusWindowCloseCheckBox
            // 
            this.CloseStatusWindowCloseCheckBox.AutoSize = true;
            this.CloseStatusWindowCloseCheckBox.Checked = true;
            this.CloseStatusWindowCloseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CloseStatusWindowCloseCheckBox.Location = new System.Drawing.Point(9, 136);
            this.CloseStatusWindowCloseCheckBox.Name = "CloseStatusWindowCloseCheckBox";
            this.CloseStatusWindowCloseCheckBox.Size = new System.Drawing.Size(201, 17);
            this.CloseStatusWindowCloseCheckBox.TabIndex = 20;
            this.CloseStatusWindowCloseCheckBox.Text = "Close status window after conversion";
            this.CloseStatusWindowCloseCheckBox.UseVisualStyleBackColor = true;
            // 
            // GenerateXmlCheckBox
            // 
            this.GenerateXmlCheckBox.AutoSize = true;
            this.GenerateXmlCheckBox.Location = new System.Drawing.Point(211, 136);
            this.GenerateXmlCheckBox.Name = "GenerateXmlCheckBox";
            this.GenerateXmlCheckBox.Size = new System.Drawing.Size(95, 17);
            this.GenerateXmlCheckBox.TabIndex = 19;
            this.GenerateXmlCheckBox.Text = "Generate XML";
            this.GenerateXmlCheckBox.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ConvertAnimationCheckBox);
            this.tabPage2.Controls.Add(this.AnimationGroupBox);
            this.tabPage2.Controls.Add(this.groupBox2);
            this.tabPage2.Controls.Add(this.ConvertTransitionsCheckBox);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(429, 162);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Animations";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.AutoAnimRBtn);
            this.groupBox2.Controls.Add(this.ByClickRBtn);
            this.groupBox2.Controls.Add(this.MinimumDelayLabel);
            this.groupBox2.Controls.Add(this.AutomatedAnimationDelayNumericUpDown);
            this.groupBox2.Location = new System.Drawing.Point(16, 32);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(199, 80);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            // 
            // AutoAnimRBtn
            // 
            this.AutoAnimRBtn.AutoSize = true;
            this.AutoAnimRBtn.Location = new System.Drawing.Point(6, 46);
            this.AutoAnimRBtn.Name = "AutoAnimRBtn";
            this.AutoAnimRBtn.Size = new System.Drawing.Size(96, 17);
            this.AutoAnimRBtn.TabIndex = 13;
            this.AutoAnimRBtn.Text = "Automatic after";
            this.AutoAnimRBtn.UseVisualStyleBackColor = true;
            this.AutoAnimRBtn.CheckedChanged += new System.EventHandler(this.AutoAnimRBtn_CheckedChanged);
            // 
            // ByClickRBtn
            // 
            this.ByClickRBtn.AutoSize = true;
            this.ByClickRBtn.Checked = true;
            this.ByClickRBtn.Location = new System.Drawing.Point(6, 23);
            this.ByClickRBtn.Name = "ByClickRBtn";
            this.ByClickRBtn.Size = new System.Drawing.Size(111, 17);
            this.ByClickRBtn.TabIndex = 12;
            this.ByClickRBtn.TabStop = true;
            this.ByClickRBtn.Text = "Animation by Click";
            this.ByClickRBtn.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.ImageFormatBox);
            this.tabPage3.Controls.Add(this.ThumbnailsStartFileLabel);
            this.tabPage3.Controls.Add(this.SlidesWrapperNameLabel);
            this.tabPage3.Controls.Add(this.ThumbnailSlidesHtmlTextBox);
            this.tabPage3.Controls.Add(this.ThumbnailStartFileTextBox);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(429, 162);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Thumbnails";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // ImageFormatBox
            // 
            this.ImageFormatBox.Controls.Add(this.BmpRadiobtn);
            this.ImageFormatBox.Controls.Add(this.PngRadiobtn);
            this.ImageFormatBox.Controls.Add(this.JpgRadiobtn);
            this.ImageFormatBox.Location = new System.Drawing.Point(219, 3);
            this.ImageFormatBox.Name = "ImageFormatBox";
            this.ImageFormatBox.Size = new System.Drawing.Size(137, 60);
            this.ImageFormatBox.TabIndex = 7;
            this.ImageFormatBox.TabStop = false;
            this.ImageFormatBox.Text = "Image format";
            // 
            // BmpRadiobtn
            // 
            this.BmpRadiobtn.AutoSize = true;
            this.BmpRadiobtn.Location = new System.Drawing.Point(3, 39);
            this.BmpRadiobtn.Name = "BmpRadiobtn";
            this.BmpRadiobtn.Size = new System.Drawing.Size(48, 17);
            this.BmpRadiobtn.TabIndex = 2;
            this.BmpRadiobtn.Text = "BMP";
            this.BmpRadiobtn.UseVisualStyleBackColor = true;
            // 
            // PngRadiobtn
            // 
            this.PngRadiobtn.AutoSize = true;
            this.PngRadiobtn.Location = new System.Drawing.Point(54, 16);
            this.PngRadiobtn.Name = "PngRadiobtn";
            this.PngRadiobtn.Size = new System.Drawing.Size(48, 17);
            this.PngRadiobtn.TabIndex = 1;
            this.PngRadiobtn.Text = "PNG";
            this.PngRadiobtn.UseVisualStyleBackColor = true;
            // 
            // JpgRadiobtn
            // 
            this.JpgRadiobtn.AutoSize = true;
            this.JpgRadiobtn.Checked = true;
            this.JpgRadiobtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.JpgRadiobtn.Location = new System.Drawing.Point(3, 16);
            this.JpgRadiobtn.Name = "JpgRadiobtn";
            this.JpgRadiobtn.Size = new System.Drawing.Size(45, 17);
            this.JpgRadiobtn.TabIndex = 0;
            this.JpgRadiobtn.TabStop = true;
            this.JpgRadiobtn.Text = "JPG";
            this.JpgRadiobtn.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.groupBox4);
            this.tabPage4.Controls.Add(this.groupBox3);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(429, 162);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Advanced";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.ZipOrNotCheckBox);
            this.groupBox4.Controls.Add(this.cbEmbedFont);
            this.groupBox4.Location = new System.Drawing.Point(3, 101);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(301, 43);
            this.groupBox4.TabIndex = 15;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Additional";
            // 
            // ZipOrNotCheckBox
            // 
            this.ZipOrNotCheckBox.AutoSize = true;
            this.ZipOrNotCheckBox.Location = new System.Drawing.Point(6, 19);
            this.ZipOrNotCheckBox.Name = "ZipOrNotCheckBox";
            this.ZipOrNotCheckBox.Size = new System.Drawing.Size(121, 17);
            this.ZipOrNotCheckBox.TabIndex = 21;
            this.ZipOrNotCheckBox.Text = "Compress output file";
            this.toolTip1.SetToolTip(this.ZipOrNotCheckBox, "Converts a bit longer");
            this.ZipOrNotCheckBox.UseVisualStyleBackColor = true;
            // 
            // cbEmbedFont
            // 
            this.cbEmbedFont.AutoSize = true;
            this.cbEmbedFont.Checked = true;
            this.cbEmbedFont.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEmbedFont.Location = new System.Drawing.Point(162, 19);
            this.cbEmbedFont.Name = "cbEmbedFont";
            this.cbEmbedFont.Size = new System.Drawing.Size(98, 17);
            this.cbEmbedFont.TabIndex = 20;
            this.cbEmbedFont.Text = "Embedded font";
            this.cbEmbedFont.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cbConvertAudio);
            this.groupBox3.Controls.Add(this.AudioTypeBox);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.cbInputQuality);
            this.groupBox3.Controls.Add(this.lblBitrate);
            this.groupBox3.Controls.Add(this.ddFrequency);
            this.groupBox3.Controls.Add(this.ddBitrate);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(301, 92);
            this.groupBox3.TabIndex = 14;
            this.groupBox3.TabStop = false;
            // 
            // cbConvertAudio
            // 
            this.cbConvertAudio.AutoSize = true;
            this.cbConvertAudio.BackColor = System.Drawing.Color.White;
            this.cbConvertAudio.Checked = true;
            this.cbConvertAudio.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbConvertAudio.Location = new System.Drawing.Point(6, 0);
            this.cbConvertAudio.Name = "cbConvertAudio";
            this.cbConvertAudio.Size = new System.Drawing.Size(92, 17);
            this.cbConvertAudio.TabIndex = 16;
            this.cbConvertAudio.Text = "Convert audio";
            this.cbConvertAudio.UseVisualStyleBackColor = false;
            this.cbConvertAudio.CheckedChanged += new System.EventHandler(this.cbConvertAudio_CheckedChanged_2);
            // 
            // AudioTypeBox
            // 
            this.AudioTypeBox.Controls.Add(this.StereoRadioBtn);
            this.AudioTypeBox.Controls.Add(this.MonoRadioBtn);
            this.AudioTypeBox.Enabled = false;
            this.AudioTypeBox.Location = new System.Drawing.Point(162, 19);
            this.AudioTypeBox.Name = "AudioTypeBox";
            this.AudioTypeBox.Size = new System.Drawing.Size(133, 67);
            this.AudioTypeBox.TabIndex = 13;
            this.AudioTypeBox.TabStop = false;
            this.AudioTypeBox.Text = "Type";
            // 
            // StereoRadioBtn
            // 
            this.StereoRadioBtn.AutoSize = true;
            this.StereoRadioBtn.Checked = true;
            this.StereoRadioBtn.Location = new System.Drawing.Point(6, 19);
            this.StereoRadioBtn.Name = "StereoRadioBtn";
            this.StereoRadioBtn.Size = new System.Drawing.Size(56, 17);
            this.StereoRadioBtn.TabIndex = 1;
            this.StereoRadioBtn.TabStop = true;
            this.StereoRadioBtn.Text = "Stereo";
            this.StereoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // MonoRadioBtn
            // 
            this.MonoRadioBtn.AutoSize = true;
            this.MonoRadioBtn.Location = new System.Drawing.Point(6, 45);
            this.MonoRadioBtn.Name = "MonoRadioBtn";
            this.MonoRadioBtn.Size = new System.Drawing.Size(52, 17);
            this.MonoRadioBtn.TabIndex = 0;
            this.MonoRadioBtn.Text = "Mono";
            this.MonoRadioBtn.UseVisualStyleBackColor = true;
            // 
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.SetScaleBox);
            this.tabPage6.Controls.Add(this.groupBox1);
            this.tabPage6.Location = new System.Drawing.Point(4, 22);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(429, 162);
            this.tabPage6.TabIndex = 5;
            this.tabPage6.Text = "License";
            this.tabPage6.UseVisualStyleBackColor = true;
            // 
            // SetScaleBox
            // 
            this.SetScaleBox.Controls.Add(this.ScaleYNumericUpdown);
            this.SetScaleBox.Controls.Add(this.ScaleXLabel);
            this.SetScaleBox.Controls.Add(this.ScaleYLabel);
            this.SetScaleBox.Controls.Add(this.ScaleXNumericUpdown);
            this.SetScaleBox.Location = new System.Drawing.Point(258, 86);
            this.SetScaleBox.Name = "SetScaleBox";
            this.SetScaleBox.Size = new System.Drawing.Size(168, 73);
            this.SetScaleBox.TabIndex = 16;
            this.SetScaleBox.TabStop = false;
            this.SetScaleBox.Text = "Set scales";
            this.SetScaleBox.Visible = false;
            // 
            // ScaleYNumericUpdown
            // 
            this.ScaleYNumericUpdown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ScaleYNumericUpdown.Location = new System.Drawing.Point(59, 47);
            this.ScaleYNumericUpdown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ScaleYNumericUpdown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ScaleYNumericUpdown.Name = "ScaleYNumericUpdown";
            this.ScaleYNumericUpdown.Size = new System.Drawing.Size(44, 20);
            this.ScaleYNumericUpdown.TabIndex = 7;
            this.ScaleYNumericUpdown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // ScaleXLabel
            // 
            this.ScaleXLabel.AutoSize = true;
            this.ScaleXLabel.Location = new System.Drawing.Point(6, 24);
            this.ScaleXLabel.Name = "ScaleXLabel";
            this.ScaleXLabel.Size = new System.Drawing.Size(47, 13);
            this.ScaleXLabel.TabIndex = 4;
            this.ScaleXLabel.Text = "Scale X:";
            // 
            // ScaleYLabel
            // 
            this.ScaleYLabel.AutoSize = true;
            this.ScaleYLabel.Location = new System.Drawing.Point(6, 49);
            this.ScaleYLabel.Name = "ScaleYLabel";
            this.ScaleYLabel.Size = new System.Drawing.Size(47, 13);
            this.ScaleYLabel.TabIndex = 5;
            this.ScaleYLabel.Text = "Scale Y:";
            // 
            // ScaleXNumericUpdown
            // 
            this.ScaleXNumericUpdown.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ScaleXNumericUpdown.Location = new System.Drawing.Point(59, 22);
            this.ScaleXNumericUpdown.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.ScaleXNumericUpdown.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.ScaleXNumericUpdown.Name = "ScaleXNumericUpdown";
            this.ScaleXNumericUpdown.Size = new System.Drawing.Size(43, 20);
            this.ScaleXNumericUpdown.TabIndex = 6;
            this.ScaleXNumericUpdown.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // SelectActionBox
            // 
            this.SelectActionBox.Enabled = false;
            this.SelectActionBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SelectActionBox.FormattingEnabled = true;
            this.SelectActionBox.Items.AddRange(new object[] {
            "to .SWF",
            "to .EXE",
            "Generate thumbnails"});
            this.SelectActionBox.Location = new System.Drawing.Point(86, 66);
            this.SelectActionBox.Name = "SelectActionBox";
            this.SelectActionBox.Size = new System.Drawing.Size(148, 24);
            this.SelectActionBox.TabIndex = 18;
            this.SelectActionBox.SelectedIndexChanged += new System.EventHandler(this.SelectActionBox_SelectedIndexChanged);
            // 
            // LeftSideLogoPicture
            // 
            this.LeftSideLogoPicture.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LeftSideLogoPicture.Image = global::FenviTecSampleCSharpNS.Properties.Resources.interface2mini;
            this.LeftSideLogoPicture.Location = new System.Drawing.Point(0, 0);
            this.LeftSideLogoPicture.Name = "LeftSideLogoPicture";
            this.LeftSideLogoPicture.Size = new System.Drawing.Size(82, 92);
            this.LeftSideLogoPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.LeftSideLogoPicture.TabIndex = 14;
            this.LeftSideLogoPicture.TabStop = false;
            this.LeftSideLogoPicture.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(536, 291);
            this.Controls.Add(this.SelectActionBox);
            this.Controls.Add(this.btnMoreOptions);
            this.Controls.Add(this.HelpLabel);
            this.Controls.Add(this.LeftSideLogoPicture);
            this.Controls.Add(this.ConvertFenviTecButton);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.OutputDirectoryButton);
            this.Controls.Add(this.ConvertToDirectoryTextBox);
            this.Controls.Add(this.ConvertToDirectoryLabel);
            this.Controls.Add(this.SelectPresentationButton);
            this.Controls.Add(this.PowerPointFileTextBox);
            this.Controls.Add(this.PowerPointPresentationLabel);
            this.Controls.Add(this.ConvertThumbnailsButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FENVITEC SDK v.4.2 Sample Converter ";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ImageQualityGroupBox.ResumeLayout(false);
            this.ImageQualityGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImageQualityTrackBar)).EndInit();
            this.SpecifiedSlidesGroupBox.ResumeLayout(false);
            this.SpecifiedSlidesGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndSlideNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartSlideNumericUpDown)).EndInit();
            this.AnimationGroupBox.ResumeLayout(false);
            this.AnimationGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SlideToSlidePauseUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AutomatedAnimationDelayNumericUpDown)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ImageFormatBox.ResumeLayout(false);
            this.ImageFormatBox.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.AudioTypeBox.ResumeLayout(false);
            this.AudioTypeBox.PerformLayout();
            this.tabPage6.ResumeLayout(false);
            this.SetScaleBox.ResumeLayout(false);
            this.SetScaleBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleYNumericUpdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScaleXNumericUpdown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftSideLogoPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
