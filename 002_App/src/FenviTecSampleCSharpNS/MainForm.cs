/*
 * Hosts the main window, which collects a presentation path, an output folder and many options,
 * and then either converts the presentation to a movie on a worker thread or produces slide
 * thumbnails on the UI thread. The convert button fills a FenviTecConverter from the controls,
 * starts ThreadStartConvert, disables the options and blocks in a modal StatusWindow. When that
 * window closes, a handler turns the controls back on and stores the written file name, folder and
 * slide frame indexes in fields. It then calls GenerateThumbnailsForSwf, which builds a ".thumbs"
 * folder and an HTML page through GenerateHtml. Change handlers keep dependent controls enabled or
 * reset, so the values read at conversion time agree with each other.
 */
namespace FenviTecSampleCSharpNS
{
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
#pragma warning disable 0105
	using System.Drawing;
	using System.Windows.Forms;
	using System.Threading;
	using System.IO;
	using System.Text;
	using System.Runtime.InteropServices;
	using NorvoLix;
	using NorvoLix.Utils;
	using NorvoLix.Converters;
	using norvolix.Licensing;
	using App.Resources;

	public class MainForm : System.Windows.Forms.Form
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The designer container owns the tool tip and the help menu created with it, so it is
			// released only on an explicit dispose. The base form then disposes the child
			// controls.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Takes the text after the last '.' and compares it, lowercased, with fileExt, so fileExt
		/// must already be lowercase. For example, "Index.HTML" gives "html" and matches "html". A
		/// name with no dot, such as "index", is compared whole and fails. A trailing space, as in
		/// "a.html ", also fails.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool checkFileExt(string fileName, string fileExt)
		{
			string[] parts = fileName.Split(new char[] { '.' });
			return parts[parts.Length - 1].ToLower() == fileExt;
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.presentationLabel = new System.Windows.Forms.Label();
			this.presentationTextBox = new System.Windows.Forms.TextBox();
			this.presentationFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.selectPresentationButton = new System.Windows.Forms.Button();
			this.outputFolderDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.outputDirectoryLabel = new System.Windows.Forms.Label();
			this.outputDirectoryTextBox = new System.Windows.Forms.TextBox();
			this.outputDirectoryButton = new System.Windows.Forms.Button();
			this.imageQualityGroupBox = new System.Windows.Forms.GroupBox();
			this.defaultImageQualityCheckBox = new System.Windows.Forms.CheckBox();
			this.optimizeQualityLabel = new System.Windows.Forms.Label();
			this.lblImagesWorstQuality = new System.Windows.Forms.Label();
			this.lblImagesBestQuality = new System.Windows.Forms.Label();
			this.imageQualityTrackBar = new System.Windows.Forms.TrackBar();
			this.rangeConvertCheckBox = new System.Windows.Forms.CheckBox();
			this.slidesRangeGroupBox = new System.Windows.Forms.GroupBox();
			this.endSlideUpDown = new System.Windows.Forms.NumericUpDown();
			this.startSlideLabel = new System.Windows.Forms.Label();
			this.endSlideLabel = new System.Windows.Forms.Label();
			this.startSlideUpDown = new System.Windows.Forms.NumericUpDown();
			this.separateSlidesCheckBox = new System.Windows.Forms.CheckBox();
			this.swfFilenameTextBox = new System.Windows.Forms.TextBox();
			this.swfFilenameLabel = new System.Windows.Forms.Label();
			this.convertSwfButton = new System.Windows.Forms.Button();
			this.slidesHtmlTextBox = new System.Windows.Forms.TextBox();
			this.indexHtmlTextBox = new System.Windows.Forms.TextBox();
			this.indexHtmlLabel = new System.Windows.Forms.Label();
			this.slidesHtmlLabel = new System.Windows.Forms.Label();
			this.convertThumbnailsButton = new System.Windows.Forms.Button();
			this.loopCheckBox = new System.Windows.Forms.CheckBox();
			this.slideToSlideModeCheckBox = new System.Windows.Forms.CheckBox();
			this.convertAnimationCheckBox = new System.Windows.Forms.CheckBox();
			this.convertTransitionsCheckBox = new System.Windows.Forms.CheckBox();
			this.playbackGroupBox = new System.Windows.Forms.GroupBox();
			this.hideNavigationPanelCheckBox = new System.Windows.Forms.CheckBox();
			this.slideToSlidePauseUpDown = new System.Windows.Forms.NumericUpDown();
			this.delayUnitsLabel = new System.Windows.Forms.Label();
			this.animationDelayUpDown = new System.Windows.Forms.NumericUpDown();
			this.registrationGroupBox = new System.Windows.Forms.GroupBox();
			this.tbKey = new System.Windows.Forms.TextBox();
			this.tbUser = new System.Windows.Forms.TextBox();
			this.licenseKeyLabel = new System.Windows.Forms.Label();
			this.licenseUserLabel = new System.Windows.Forms.Label();
			this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.helpContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.visitWebSiteMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.supportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cbInputQuality = new System.Windows.Forms.CheckBox();
			this.lblBitrate = new System.Windows.Forms.Label();
			this.ddBitrate = new System.Windows.Forms.ComboBox();
			this.label1 = new System.Windows.Forms.Label();
			this.ddFrequency = new System.Windows.Forms.ComboBox();
			this.btnMoreOptions = new System.Windows.Forms.Button();
			this.optionsTabControl = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.closeStatusWindowCheckBox = new System.Windows.Forms.CheckBox();
			this.generateXmlCheckBox = new System.Windows.Forms.CheckBox();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.animationModeGroupBox = new System.Windows.Forms.GroupBox();
			this.autoAnimRadioButton = new System.Windows.Forms.RadioButton();
			this.byClickRadioButton = new System.Windows.Forms.RadioButton();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.imageFormatGroupBox = new System.Windows.Forms.GroupBox();
			this.bmpRadioButton = new System.Windows.Forms.RadioButton();
			this.pngRadioButton = new System.Windows.Forms.RadioButton();
			this.jpgRadioButton = new System.Windows.Forms.RadioButton();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.additionalGroupBox = new System.Windows.Forms.GroupBox();
			this.zipOutputCheckBox = new System.Windows.Forms.CheckBox();
			this.embedFontCheckBox = new System.Windows.Forms.CheckBox();
			this.audioGroupBox = new System.Windows.Forms.GroupBox();
			this.convertAudioCheckBox = new System.Windows.Forms.CheckBox();
			this.audioTypeGroupBox = new System.Windows.Forms.GroupBox();
			this.stereoRadioButton = new System.Windows.Forms.RadioButton();
			this.monoRadioButton = new System.Windows.Forms.RadioButton();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.registrationResultPanel = new System.Windows.Forms.Panel();
			this.registrationStatusLabel = new System.Windows.Forms.Label();
			this.updateLicenseButton = new System.Windows.Forms.Button();
			this.scaleGroupBox = new System.Windows.Forms.GroupBox();
			this.scaleYUpDown = new System.Windows.Forms.NumericUpDown();
			this.scaleXLabel = new System.Windows.Forms.Label();
			this.scaleYLabel = new System.Windows.Forms.Label();
			this.scaleXUpDown = new System.Windows.Forms.NumericUpDown();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.actionComboBox = new System.Windows.Forms.ComboBox();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.imageQualityGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageQualityTrackBar)).BeginInit();
			this.slidesRangeGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.endSlideUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.startSlideUpDown)).BeginInit();
			this.playbackGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.slideToSlidePauseUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.animationDelayUpDown)).BeginInit();
			this.registrationGroupBox.SuspendLayout();
			this.helpContextMenu.SuspendLayout();
			this.optionsTabControl.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.animationModeGroupBox.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.imageFormatGroupBox.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.additionalGroupBox.SuspendLayout();
			this.audioGroupBox.SuspendLayout();
			this.audioTypeGroupBox.SuspendLayout();
			this.tabPage6.SuspendLayout();
			this.registrationResultPanel.SuspendLayout();
			this.scaleGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleYUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleXUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			this.SuspendLayout();
			//
			// presentationLabel
			//
			this.presentationLabel.AutoSize = true;
			this.presentationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.presentationLabel.Location = new System.Drawing.Point(87, 18);
			this.presentationLabel.Name = "PowerPointPresentationLabel";
			this.presentationLabel.Size = new System.Drawing.Size(69, 13);
			this.presentationLabel.TabIndex = 0;
			this.presentationLabel.Text = "Presentation:";
			//
			// presentationTextBox
			//
			this.presentationTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.presentationTextBox.Location = new System.Drawing.Point(152, 15);
			this.presentationTextBox.Name = "PowerPointFileTextBox";
			this.presentationTextBox.Size = new System.Drawing.Size(341, 20);
			this.presentationTextBox.TabIndex = 1;
			this.presentationTextBox.TextChanged += new System.EventHandler(this.PresentationTextBox_TextChanged);
			//
			// presentationFileDialog
			//
			this.presentationFileDialog.Filter = "PowerPoint Files(*.ppt; *.pptx; *.pps; *.ppsx;)|*.ppt; *.pptx; *.pps; *.ppsx;";
			this.presentationFileDialog.RestoreDirectory = true;
			this.presentationFileDialog.Title = "Pick a PowerPoint file";
			//
			// selectPresentationButton
			//
			this.selectPresentationButton.Location = new System.Drawing.Point(499, 15);
			this.selectPresentationButton.Name = "SelectPresentationButton";
			this.selectPresentationButton.Size = new System.Drawing.Size(24, 22);
			this.selectPresentationButton.TabIndex = 2;
			this.selectPresentationButton.Text = "...";
			this.selectPresentationButton.UseVisualStyleBackColor = true;
			this.selectPresentationButton.Click += new System.EventHandler(this.SelectPresentationButton_Click);
			//
			// outputDirectoryLabel
			//
			this.outputDirectoryLabel.AutoSize = true;
			this.outputDirectoryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.outputDirectoryLabel.Location = new System.Drawing.Point(87, 42);
			this.outputDirectoryLabel.Name = "ConvertToDirectoryLabel";
			this.outputDirectoryLabel.Size = new System.Drawing.Size(59, 13);
			this.outputDirectoryLabel.TabIndex = 3;
			this.outputDirectoryLabel.Text = "Convert to:";
			//
			// outputDirectoryTextBox
			//
			this.outputDirectoryTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.outputDirectoryTextBox.Location = new System.Drawing.Point(152, 39);
			this.outputDirectoryTextBox.Name = "ConvertToDirectoryTextBox";
			this.outputDirectoryTextBox.Size = new System.Drawing.Size(341, 20);
			this.outputDirectoryTextBox.TabIndex = 4;
			this.outputDirectoryTextBox.TextChanged += new System.EventHandler(this.OutputDirectoryTextBox_TextChanged);
			//
			// outputDirectoryButton
			//
			this.outputDirectoryButton.Location = new System.Drawing.Point(499, 39);
			this.outputDirectoryButton.Name = "OutputDirectoryButton";
			this.outputDirectoryButton.Size = new System.Drawing.Size(24, 22);
			this.outputDirectoryButton.TabIndex = 5;
			this.outputDirectoryButton.Text = "...";
			this.outputDirectoryButton.UseVisualStyleBackColor = true;
			this.outputDirectoryButton.Click += new System.EventHandler(this.OutputDirectoryButton_Click);
			//
			// imageQualityGroupBox
			//
			this.imageQualityGroupBox.Controls.Add(this.defaultImageQualityCheckBox);
			this.imageQualityGroupBox.Controls.Add(this.optimizeQualityLabel);
			this.imageQualityGroupBox.Controls.Add(this.lblImagesWorstQuality);
			this.imageQualityGroupBox.Controls.Add(this.lblImagesBestQuality);
			this.imageQualityGroupBox.Controls.Add(this.imageQualityTrackBar);
			this.imageQualityGroupBox.Location = new System.Drawing.Point(211, 32);
			this.imageQualityGroupBox.Name = "ImageQualityGroupBox";
			this.imageQualityGroupBox.Size = new System.Drawing.Size(192, 98);
			this.imageQualityGroupBox.TabIndex = 14;
			this.imageQualityGroupBox.TabStop = false;
			//
			// defaultImageQualityCheckBox
			//
			this.defaultImageQualityCheckBox.AutoSize = true;
			this.defaultImageQualityCheckBox.BackColor = System.Drawing.Color.White;
			this.defaultImageQualityCheckBox.Checked = true;
			this.defaultImageQualityCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.defaultImageQualityCheckBox.Location = new System.Drawing.Point(0, 0);
			this.defaultImageQualityCheckBox.Name = "DefaultImageQualityCheckBox";
			this.defaultImageQualityCheckBox.Size = new System.Drawing.Size(180, 17);
			this.defaultImageQualityCheckBox.TabIndex = 13;
			this.defaultImageQualityCheckBox.Text = "Default converted images quality";
			this.defaultImageQualityCheckBox.UseVisualStyleBackColor = false;
			this.defaultImageQualityCheckBox.CheckedChanged += new System.EventHandler(this.DefaultImageQualityCheckBox_CheckedChanged);
			//
			// optimizeQualityLabel
			//
			this.optimizeQualityLabel.Location = new System.Drawing.Point(57, 25);
			this.optimizeQualityLabel.Name = "label2";
			this.optimizeQualityLabel.Size = new System.Drawing.Size(87, 19);
			this.optimizeQualityLabel.TabIndex = 16;
			this.optimizeQualityLabel.Text = "Optimize quality";
			this.toolTip.SetToolTip(this.optimizeQualityLabel, "With Transparency");
			//
			// lblImagesWorstQuality
			//
			this.lblImagesWorstQuality.AutoSize = true;
			this.lblImagesWorstQuality.Location = new System.Drawing.Point(6, 67);
			this.lblImagesWorstQuality.Name = "WorstQualityLabel";
			this.lblImagesWorstQuality.Size = new System.Drawing.Size(40, 13);
			this.lblImagesWorstQuality.TabIndex = 14;
			this.lblImagesWorstQuality.Text = "Normal";
			this.toolTip.SetToolTip(this.lblImagesWorstQuality, "Ignore Transparency");
			//
			// lblImagesBestQuality
			//
			this.lblImagesBestQuality.AutoSize = true;
			this.lblImagesBestQuality.Location = new System.Drawing.Point(152, 67);
			this.lblImagesBestQuality.Name = "BestQualityLabel";
			this.lblImagesBestQuality.Size = new System.Drawing.Size(29, 13);
			this.lblImagesBestQuality.TabIndex = 15;
			this.lblImagesBestQuality.Text = "High";
			this.toolTip.SetToolTip(this.lblImagesBestQuality, "Loseless format");
			//
			// imageQualityTrackBar
			//
			this.imageQualityTrackBar.BackColor = System.Drawing.Color.White;
			this.imageQualityTrackBar.Enabled = false;
			this.imageQualityTrackBar.LargeChange = 1;
			this.imageQualityTrackBar.Location = new System.Drawing.Point(9, 38);
			this.imageQualityTrackBar.Maximum = 2;
			this.imageQualityTrackBar.Minimum = 1;
			this.imageQualityTrackBar.Name = "ImageQualityTrackBar";
			this.imageQualityTrackBar.Size = new System.Drawing.Size(175, 45);
			this.imageQualityTrackBar.TabIndex = 12;
			this.imageQualityTrackBar.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.imageQualityTrackBar.Value = 1;
			//
			// rangeConvertCheckBox
			//
			this.rangeConvertCheckBox.AutoSize = true;
			this.rangeConvertCheckBox.Location = new System.Drawing.Point(9, 54);
			this.rangeConvertCheckBox.Margin = new System.Windows.Forms.Padding(2);
			this.rangeConvertCheckBox.Name = "BaseOptionRangeConvertCheckBox";
			this.rangeConvertCheckBox.Size = new System.Drawing.Size(157, 17);
			this.rangeConvertCheckBox.TabIndex = 3;
			this.rangeConvertCheckBox.Text = "Convert the following slides:";
			this.rangeConvertCheckBox.UseVisualStyleBackColor = true;
			this.rangeConvertCheckBox.CheckedChanged += new System.EventHandler(this.toggleRangedSlidesConverting);
			//
			// slidesRangeGroupBox
			//
			this.slidesRangeGroupBox.Controls.Add(this.endSlideUpDown);
			this.slidesRangeGroupBox.Controls.Add(this.startSlideLabel);
			this.slidesRangeGroupBox.Controls.Add(this.endSlideLabel);
			this.slidesRangeGroupBox.Controls.Add(this.startSlideUpDown);
			this.slidesRangeGroupBox.Enabled = false;
			this.slidesRangeGroupBox.Location = new System.Drawing.Point(9, 54);
			this.slidesRangeGroupBox.Name = "SpecifiedSlidesGroupBox";
			this.slidesRangeGroupBox.Size = new System.Drawing.Size(193, 76);
			this.slidesRangeGroupBox.TabIndex = 8;
			this.slidesRangeGroupBox.TabStop = false;
			//
			// endSlideUpDown
			//
			this.endSlideUpDown.Location = new System.Drawing.Point(76, 48);
			this.endSlideUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.endSlideUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.endSlideUpDown.Name = "EndSlideNumericUpDown";
			this.endSlideUpDown.Size = new System.Drawing.Size(72, 20);
			this.endSlideUpDown.TabIndex = 19;
			this.endSlideUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// startSlideLabel
			//
			this.startSlideLabel.AutoSize = true;
			this.startSlideLabel.Location = new System.Drawing.Point(17, 24);
			this.startSlideLabel.Name = "BaseStartSlideLabel";
			this.startSlideLabel.Size = new System.Drawing.Size(56, 13);
			this.startSlideLabel.TabIndex = 0;
			this.startSlideLabel.Text = "Start slide:";
			//
			// endSlideLabel
			//
			this.endSlideLabel.AutoSize = true;
			this.endSlideLabel.Location = new System.Drawing.Point(17, 50);
			this.endSlideLabel.Name = "BaseEndSlideLabel";
			this.endSlideLabel.Size = new System.Drawing.Size(53, 13);
			this.endSlideLabel.TabIndex = 1;
			this.endSlideLabel.Text = "End slide:";
			//
			// startSlideUpDown
			//
			this.startSlideUpDown.Location = new System.Drawing.Point(76, 22);
			this.startSlideUpDown.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
			this.startSlideUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.startSlideUpDown.Name = "StartSlideNumericUpDown";
			this.startSlideUpDown.Size = new System.Drawing.Size(72, 20);
			this.startSlideUpDown.TabIndex = 18;
			this.startSlideUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			this.startSlideUpDown.ValueChanged += new System.EventHandler(this.StartSlideUpDown_ValueChanged);
			//
			// separateSlidesCheckBox
			//
			this.separateSlidesCheckBox.AutoSize = true;
			this.separateSlidesCheckBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.separateSlidesCheckBox.Location = new System.Drawing.Point(9, 32);
			this.separateSlidesCheckBox.Name = "EachSlideIntoSeparateSwfCheckBox";
			this.separateSlidesCheckBox.Size = new System.Drawing.Size(181, 17);
			this.separateSlidesCheckBox.TabIndex = 2;
			this.separateSlidesCheckBox.Text = "Split slides into separated movies";
			this.separateSlidesCheckBox.UseVisualStyleBackColor = true;
			//
			// swfFilenameTextBox
			//
			this.swfFilenameTextBox.Enabled = false;
			this.swfFilenameTextBox.Location = new System.Drawing.Point(104, 6);
			this.swfFilenameTextBox.Name = "SwfOutputFilenameTextBox";
			this.swfFilenameTextBox.Size = new System.Drawing.Size(225, 20);
			this.swfFilenameTextBox.TabIndex = 1;
			this.swfFilenameTextBox.Text = "file.swf";
			this.swfFilenameTextBox.TextChanged += new System.EventHandler(this.SwfFilenameTextBox_TextChanged);
			this.swfFilenameTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.SwfFilenameTextBox_KeyPress);
			//
			// swfFilenameLabel
			//
			this.swfFilenameLabel.AutoSize = true;
			this.swfFilenameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.swfFilenameLabel.Location = new System.Drawing.Point(6, 8);
			this.swfFilenameLabel.Name = "SwfOutputFilenameLabel";
			this.swfFilenameLabel.Size = new System.Drawing.Size(92, 13);
			this.swfFilenameLabel.TabIndex = 0;
			this.swfFilenameLabel.Text = "New movie name:";
			//
			// convertSwfButton
			//
			this.convertSwfButton.Enabled = false;
			this.convertSwfButton.Location = new System.Drawing.Point(240, 64);
			this.convertSwfButton.Name = "ConvertFenviTecButton";
			this.convertSwfButton.Size = new System.Drawing.Size(201, 28);
			this.convertSwfButton.TabIndex = 9;
			this.convertSwfButton.Text = "&Convert";
			this.convertSwfButton.UseVisualStyleBackColor = true;
			this.convertSwfButton.Click += new System.EventHandler(this.ConvertSwfButton_Click);
			//
			// slidesHtmlTextBox
			//
			this.slidesHtmlTextBox.Location = new System.Drawing.Point(100, 39);
			this.slidesHtmlTextBox.Name = "ThumbnailSlidesHtmlTextBox";
			this.slidesHtmlTextBox.Size = new System.Drawing.Size(105, 20);
			this.slidesHtmlTextBox.TabIndex = 6;
			this.slidesHtmlTextBox.Text = "Slides.html";
			//
			// indexHtmlTextBox
			//
			this.indexHtmlTextBox.Location = new System.Drawing.Point(100, 15);
			this.indexHtmlTextBox.Name = "ThumbnailStartFileTextBox";
			this.indexHtmlTextBox.Size = new System.Drawing.Size(105, 20);
			this.indexHtmlTextBox.TabIndex = 5;
			this.indexHtmlTextBox.Text = "index.html";
			//
			// indexHtmlLabel
			//
			this.indexHtmlLabel.AutoSize = true;
			this.indexHtmlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.indexHtmlLabel.Location = new System.Drawing.Point(12, 19);
			this.indexHtmlLabel.Name = "ThumbnailsStartFileLabel";
			this.indexHtmlLabel.Size = new System.Drawing.Size(74, 13);
			this.indexHtmlLabel.TabIndex = 1;
			this.indexHtmlLabel.Text = "Start filename:";
			//
			// slidesHtmlLabel
			//
			this.slidesHtmlLabel.AutoSize = true;
			this.slidesHtmlLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.slidesHtmlLabel.Location = new System.Drawing.Point(12, 43);
			this.slidesHtmlLabel.Name = "SlidesWrapperNameLabel";
			this.slidesHtmlLabel.Size = new System.Drawing.Size(80, 13);
			this.slidesHtmlLabel.TabIndex = 2;
			this.slidesHtmlLabel.Text = "Slides filename:";
			//
			// convertThumbnailsButton
			//
			this.convertThumbnailsButton.Enabled = false;
			this.convertThumbnailsButton.Location = new System.Drawing.Point(240, 64);
			this.convertThumbnailsButton.Name = "ConvertThumbnailsButton";
			this.convertThumbnailsButton.Size = new System.Drawing.Size(201, 28);
			this.convertThumbnailsButton.TabIndex = 8;
			this.convertThumbnailsButton.Text = "&Convert";
			this.convertThumbnailsButton.UseVisualStyleBackColor = true;
			this.convertThumbnailsButton.Click += new System.EventHandler(this.ConvertThumbnailsButton_Click);
			//
			// loopCheckBox
			//
			this.loopCheckBox.AutoSize = true;
			this.loopCheckBox.Location = new System.Drawing.Point(9, 46);
			this.loopCheckBox.Name = "LoopCheckBox";
			this.loopCheckBox.Size = new System.Drawing.Size(86, 17);
			this.loopCheckBox.TabIndex = 4;
			this.loopCheckBox.Text = "Loop playing";
			this.loopCheckBox.UseVisualStyleBackColor = true;
			//
			// slideToSlideModeCheckBox
			//
			this.slideToSlideModeCheckBox.AutoSize = true;
			this.slideToSlideModeCheckBox.Location = new System.Drawing.Point(9, 68);
			this.slideToSlideModeCheckBox.Name = "SlideToSlideModeCheckBox";
			this.slideToSlideModeCheckBox.Size = new System.Drawing.Size(127, 17);
			this.slideToSlideModeCheckBox.TabIndex = 0;
			this.slideToSlideModeCheckBox.Text = "Auto slides transitions";
			this.slideToSlideModeCheckBox.UseVisualStyleBackColor = true;
			this.slideToSlideModeCheckBox.CheckedChanged += new System.EventHandler(this.SlideToSlideModeCheckBox_CheckedChanged);
			//
			// convertAnimationCheckBox
			//
			this.convertAnimationCheckBox.AutoSize = true;
			this.convertAnimationCheckBox.Checked = true;
			this.convertAnimationCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.convertAnimationCheckBox.Location = new System.Drawing.Point(6, 31);
			this.convertAnimationCheckBox.Name = "ConvertAnimationCheckBox";
			this.convertAnimationCheckBox.Size = new System.Drawing.Size(116, 17);
			this.convertAnimationCheckBox.TabIndex = 1;
			this.convertAnimationCheckBox.Text = "Convert animations";
			this.convertAnimationCheckBox.UseVisualStyleBackColor = true;
			this.convertAnimationCheckBox.CheckedChanged += new System.EventHandler(this.ConvertAnimationCheckBox_CheckedChanged);
			//
			// convertTransitionsCheckBox
			//
			this.convertTransitionsCheckBox.AutoSize = true;
			this.convertTransitionsCheckBox.Checked = true;
			this.convertTransitionsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.convertTransitionsCheckBox.Location = new System.Drawing.Point(6, 9);
			this.convertTransitionsCheckBox.Name = "ConvertTransitionsCheckBox";
			this.convertTransitionsCheckBox.Size = new System.Drawing.Size(137, 17);
			this.convertTransitionsCheckBox.TabIndex = 0;
			this.convertTransitionsCheckBox.Text = "Convert slide transitions";
			this.convertTransitionsCheckBox.UseVisualStyleBackColor = true;
			this.convertTransitionsCheckBox.CheckedChanged += new System.EventHandler(this.ConvertTransitionsCheckBox_CheckedChanged);
			//
			// playbackGroupBox
			//
			this.playbackGroupBox.Controls.Add(this.hideNavigationPanelCheckBox);
			this.playbackGroupBox.Controls.Add(this.slideToSlidePauseUpDown);
			this.playbackGroupBox.Controls.Add(this.loopCheckBox);
			this.playbackGroupBox.Controls.Add(this.slideToSlideModeCheckBox);
			this.playbackGroupBox.Location = new System.Drawing.Point(221, 9);
			this.playbackGroupBox.Name = "AnimationGroupBox";
			this.playbackGroupBox.Size = new System.Drawing.Size(202, 103);
			this.playbackGroupBox.TabIndex = 8;
			this.playbackGroupBox.TabStop = false;
			this.playbackGroupBox.Text = "Playback Options";
			//
			// hideNavigationPanelCheckBox
			//
			this.hideNavigationPanelCheckBox.AutoSize = true;
			this.hideNavigationPanelCheckBox.Location = new System.Drawing.Point(9, 23);
			this.hideNavigationPanelCheckBox.Name = "HideNavigationPanelCheckBox";
			this.hideNavigationPanelCheckBox.Size = new System.Drawing.Size(129, 17);
			this.hideNavigationPanelCheckBox.TabIndex = 5;
			this.hideNavigationPanelCheckBox.Text = "Hide navigation panel";
			this.hideNavigationPanelCheckBox.UseVisualStyleBackColor = true;
			//
			// slideToSlidePauseUpDown
			//
			this.slideToSlidePauseUpDown.Enabled = false;
			this.slideToSlidePauseUpDown.Location = new System.Drawing.Point(138, 66);
			this.slideToSlidePauseUpDown.Maximum = new decimal(new int[] { 20, 0, 0, 0 });
			this.slideToSlidePauseUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.slideToSlidePauseUpDown.Name = "SlideToSlidePauseUpDown";
			this.slideToSlidePauseUpDown.Size = new System.Drawing.Size(33, 20);
			this.slideToSlidePauseUpDown.TabIndex = 2;
			this.slideToSlidePauseUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// delayUnitsLabel
			//
			this.delayUnitsLabel.AutoSize = true;
			this.delayUnitsLabel.Enabled = false;
			this.delayUnitsLabel.Location = new System.Drawing.Point(144, 49);
			this.delayUnitsLabel.Name = "MinimumDelayLabel";
			this.delayUnitsLabel.Size = new System.Drawing.Size(30, 13);
			this.delayUnitsLabel.TabIndex = 11;
			this.delayUnitsLabel.Text = "(sec)";
			//
			// animationDelayUpDown
			//
			this.animationDelayUpDown.Enabled = false;
			this.animationDelayUpDown.Location = new System.Drawing.Point(106, 45);
			this.animationDelayUpDown.Name = "AutomatedAnimationDelayNumericUpDown";
			this.animationDelayUpDown.Size = new System.Drawing.Size(34, 20);
			this.animationDelayUpDown.TabIndex = 10;
			this.animationDelayUpDown.Value = new decimal(new int[] { 1, 0, 0, 0 });
			//
			// registrationGroupBox
			//
			this.registrationGroupBox.Controls.Add(this.tbKey);
			this.registrationGroupBox.Controls.Add(this.tbUser);
			this.registrationGroupBox.Controls.Add(this.licenseKeyLabel);
			this.registrationGroupBox.Controls.Add(this.licenseUserLabel);
			this.registrationGroupBox.Location = new System.Drawing.Point(7, 3);
			this.registrationGroupBox.Name = "groupBox1";
			this.registrationGroupBox.Size = new System.Drawing.Size(348, 65);
			this.registrationGroupBox.TabIndex = 13;
			this.registrationGroupBox.TabStop = false;
			this.registrationGroupBox.Text = "Registration Info";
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
			// licenseKeyLabel
			//
			this.licenseKeyLabel.AutoSize = true;
			this.licenseKeyLabel.Location = new System.Drawing.Point(2, 43);
			this.licenseKeyLabel.Name = "lblPassword";
			this.licenseKeyLabel.Size = new System.Drawing.Size(68, 13);
			this.licenseKeyLabel.TabIndex = 15;
			this.licenseKeyLabel.Text = "License Key:";
			//
			// licenseUserLabel
			//
			this.licenseUserLabel.AutoSize = true;
			this.licenseUserLabel.Location = new System.Drawing.Point(2, 19);
			this.licenseUserLabel.Name = "lblUsername";
			this.licenseUserLabel.Size = new System.Drawing.Size(72, 13);
			this.licenseUserLabel.TabIndex = 14;
			this.licenseUserLabel.Text = "License User:";
			//
			// helpLinkLabel
			//
			this.helpLinkLabel.AutoSize = true;
			this.helpLinkLabel.ContextMenuStrip = this.helpContextMenu;
			this.helpLinkLabel.LinkColor = System.Drawing.Color.Blue;
			this.helpLinkLabel.Location = new System.Drawing.Point(494, 0);
			this.helpLinkLabel.Name = "HelpLabel";
			this.helpLinkLabel.Size = new System.Drawing.Size(29, 13);
			this.helpLinkLabel.TabIndex = 13;
			this.helpLinkLabel.TabStop = true;
			this.helpLinkLabel.Text = "Help";
			this.toolTip.SetToolTip(this.helpLinkLabel, "Click to see Help menu");
			this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.HelpLinkLabel_LinkClicked);
			//
			// helpContextMenu
			//
			this.helpContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.visitWebSiteMenuItem,
				this.supportMenuItem,
				this.aboutMenuItem});
			this.helpContextMenu.Name = "HelpMenuContext";
			this.helpContextMenu.Size = new System.Drawing.Size(216, 70);
			//
			// visitWebSiteMenuItem
			//
			this.visitWebSiteMenuItem.Name = "VisitWebSiteMenuItem";
			this.visitWebSiteMenuItem.Size = new System.Drawing.Size(215, 22);
			this.visitWebSiteMenuItem.Text = "Visit Web Site";
			this.visitWebSiteMenuItem.Click += new System.EventHandler(this.VisitWebSiteMenuItem_Click);
			//
			// supportMenuItem
			//
			this.supportMenuItem.Name = "SupportMenuItem";
			this.supportMenuItem.Size = new System.Drawing.Size(215, 22);
			this.supportMenuItem.Text = "Support";
			this.supportMenuItem.Click += new System.EventHandler(this.SupportMenuItem_Click);
			//
			// aboutMenuItem
			//
			this.aboutMenuItem.Name = "AboutMenuItem";
			this.aboutMenuItem.Size = new System.Drawing.Size(215, 22);
			this.aboutMenuItem.Text = "About FENVITEC Converter";
			this.aboutMenuItem.Click += new System.EventHandler(this.AboutMenuItem_Click);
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
			this.cbInputQuality.CheckedChanged += new System.EventHandler(this.InputQualityCheckBox_CheckedChanged);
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
			this.btnMoreOptions.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(255, 255, 128);
			this.btnMoreOptions.FlatAppearance.BorderSize = 3;
			this.btnMoreOptions.Location = new System.Drawing.Point(444, 64);
			this.btnMoreOptions.Name = "btnMoreOptions";
			this.btnMoreOptions.Size = new System.Drawing.Size(79, 28);
			this.btnMoreOptions.TabIndex = 16;
			this.btnMoreOptions.Text = "&More Options";
			this.btnMoreOptions.UseVisualStyleBackColor = true;
			this.btnMoreOptions.Click += new System.EventHandler(this.MoreOptionsButton_Click);
			//
			// optionsTabControl
			//
			this.optionsTabControl.Controls.Add(this.tabPage1);
			this.optionsTabControl.Controls.Add(this.tabPage2);
			this.optionsTabControl.Controls.Add(this.tabPage3);
			this.optionsTabControl.Controls.Add(this.tabPage4);
			this.optionsTabControl.Controls.Add(this.tabPage6);
			this.optionsTabControl.Location = new System.Drawing.Point(86, 96);
			this.optionsTabControl.Multiline = true;
			this.optionsTabControl.Name = "tabControl1";
			this.optionsTabControl.SelectedIndex = 0;
			this.optionsTabControl.Size = new System.Drawing.Size(437, 188);
			this.optionsTabControl.TabIndex = 17;
			this.optionsTabControl.Visible = false;
			//
			// tabPage1
			//
			this.tabPage1.Controls.Add(this.closeStatusWindowCheckBox);
			this.tabPage1.Controls.Add(this.generateXmlCheckBox);
			this.tabPage1.Controls.Add(this.rangeConvertCheckBox);
			this.tabPage1.Controls.Add(this.separateSlidesCheckBox);
			this.tabPage1.Controls.Add(this.slidesRangeGroupBox);
			this.tabPage1.Controls.Add(this.imageQualityGroupBox);
			this.tabPage1.Controls.Add(this.swfFilenameLabel);
			this.tabPage1.Controls.Add(this.swfFilenameTextBox);
			this.tabPage1.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(429, 162);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "General";
			this.tabPage1.UseVisualStyleBackColor = true;
			//
			// closeStatusWindowCheckBox
			//
			this.closeStatusWindowCheckBox.AutoSize = true;
			this.closeStatusWindowCheckBox.Checked = true;
			this.closeStatusWindowCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.closeStatusWindowCheckBox.Location = new System.Drawing.Point(9, 136);
			this.closeStatusWindowCheckBox.Name = "CloseStatusWindowCloseCheckBox";
			this.closeStatusWindowCheckBox.Size = new System.Drawing.Size(201, 17);
			this.closeStatusWindowCheckBox.TabIndex = 20;
			this.closeStatusWindowCheckBox.Text = "Close status window after conversion";
			this.closeStatusWindowCheckBox.UseVisualStyleBackColor = true;
			//
			// generateXmlCheckBox
			//
			this.generateXmlCheckBox.AutoSize = true;
			this.generateXmlCheckBox.Location = new System.Drawing.Point(211, 136);
			this.generateXmlCheckBox.Name = "GenerateXmlCheckBox";
			this.generateXmlCheckBox.Size = new System.Drawing.Size(95, 17);
			this.generateXmlCheckBox.TabIndex = 19;
			this.generateXmlCheckBox.Text = "Generate XML";
			this.generateXmlCheckBox.UseVisualStyleBackColor = true;
			//
			// tabPage2
			//
			this.tabPage2.Controls.Add(this.convertAnimationCheckBox);
			this.tabPage2.Controls.Add(this.playbackGroupBox);
			this.tabPage2.Controls.Add(this.animationModeGroupBox);
			this.tabPage2.Controls.Add(this.convertTransitionsCheckBox);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(429, 162);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Animations";
			this.tabPage2.UseVisualStyleBackColor = true;
			//
			// animationModeGroupBox
			//
			this.animationModeGroupBox.Controls.Add(this.autoAnimRadioButton);
			this.animationModeGroupBox.Controls.Add(this.byClickRadioButton);
			this.animationModeGroupBox.Controls.Add(this.delayUnitsLabel);
			this.animationModeGroupBox.Controls.Add(this.animationDelayUpDown);
			this.animationModeGroupBox.Location = new System.Drawing.Point(16, 32);
			this.animationModeGroupBox.Name = "groupBox2";
			this.animationModeGroupBox.Size = new System.Drawing.Size(199, 80);
			this.animationModeGroupBox.TabIndex = 2;
			this.animationModeGroupBox.TabStop = false;
			//
			// autoAnimRadioButton
			//
			this.autoAnimRadioButton.AutoSize = true;
			this.autoAnimRadioButton.Location = new System.Drawing.Point(6, 46);
			this.autoAnimRadioButton.Name = "AutoAnimRBtn";
			this.autoAnimRadioButton.Size = new System.Drawing.Size(96, 17);
			this.autoAnimRadioButton.TabIndex = 13;
			this.autoAnimRadioButton.Text = "Automatic after";
			this.autoAnimRadioButton.UseVisualStyleBackColor = true;
			this.autoAnimRadioButton.CheckedChanged += new System.EventHandler(this.AutoAnimRadioButton_CheckedChanged);
			//
			// byClickRadioButton
			//
			this.byClickRadioButton.AutoSize = true;
			this.byClickRadioButton.Checked = true;
			this.byClickRadioButton.Location = new System.Drawing.Point(6, 23);
			this.byClickRadioButton.Name = "ByClickRBtn";
			this.byClickRadioButton.Size = new System.Drawing.Size(111, 17);
			this.byClickRadioButton.TabIndex = 12;
			this.byClickRadioButton.TabStop = true;
			this.byClickRadioButton.Text = "Animation by Click";
			this.byClickRadioButton.UseVisualStyleBackColor = true;
			//
			// tabPage3
			//
			this.tabPage3.Controls.Add(this.imageFormatGroupBox);
			this.tabPage3.Controls.Add(this.indexHtmlLabel);
			this.tabPage3.Controls.Add(this.slidesHtmlLabel);
			this.tabPage3.Controls.Add(this.slidesHtmlTextBox);
			this.tabPage3.Controls.Add(this.indexHtmlTextBox);
			this.tabPage3.Location = new System.Drawing.Point(4, 22);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(429, 162);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "Thumbnails";
			this.tabPage3.UseVisualStyleBackColor = true;
			//
			// imageFormatGroupBox
			//
			this.imageFormatGroupBox.Controls.Add(this.bmpRadioButton);
			this.imageFormatGroupBox.Controls.Add(this.pngRadioButton);
			this.imageFormatGroupBox.Controls.Add(this.jpgRadioButton);
			this.imageFormatGroupBox.Location = new System.Drawing.Point(219, 3);
			this.imageFormatGroupBox.Name = "ImageFormatBox";
			this.imageFormatGroupBox.Size = new System.Drawing.Size(137, 60);
			this.imageFormatGroupBox.TabIndex = 7;
			this.imageFormatGroupBox.TabStop = false;
			this.imageFormatGroupBox.Text = "Image format";
			//
			// bmpRadioButton
			//
			this.bmpRadioButton.AutoSize = true;
			this.bmpRadioButton.Location = new System.Drawing.Point(3, 39);
			this.bmpRadioButton.Name = "BmpRadiobtn";
			this.bmpRadioButton.Size = new System.Drawing.Size(48, 17);
			this.bmpRadioButton.TabIndex = 2;
			this.bmpRadioButton.Text = "BMP";
			this.bmpRadioButton.UseVisualStyleBackColor = true;
			//
			// pngRadioButton
			//
			this.pngRadioButton.AutoSize = true;
			this.pngRadioButton.Location = new System.Drawing.Point(54, 16);
			this.pngRadioButton.Name = "PngRadiobtn";
			this.pngRadioButton.Size = new System.Drawing.Size(48, 17);
			this.pngRadioButton.TabIndex = 1;
			this.pngRadioButton.Text = "PNG";
			this.pngRadioButton.UseVisualStyleBackColor = true;
			//
			// jpgRadioButton
			//
			this.jpgRadioButton.AutoSize = true;
			this.jpgRadioButton.Checked = true;
			this.jpgRadioButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.jpgRadioButton.Location = new System.Drawing.Point(3, 16);
			this.jpgRadioButton.Name = "JpgRadiobtn";
			this.jpgRadioButton.Size = new System.Drawing.Size(45, 17);
			this.jpgRadioButton.TabIndex = 0;
			this.jpgRadioButton.TabStop = true;
			this.jpgRadioButton.Text = "JPG";
			this.jpgRadioButton.UseVisualStyleBackColor = true;
			//
			// tabPage4
			//
			this.tabPage4.Controls.Add(this.additionalGroupBox);
			this.tabPage4.Controls.Add(this.audioGroupBox);
			this.tabPage4.Location = new System.Drawing.Point(4, 22);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(429, 162);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "Advanced";
			this.tabPage4.UseVisualStyleBackColor = true;
			//
			// additionalGroupBox
			//
			this.additionalGroupBox.Controls.Add(this.zipOutputCheckBox);
			this.additionalGroupBox.Controls.Add(this.embedFontCheckBox);
			this.additionalGroupBox.Location = new System.Drawing.Point(3, 101);
			this.additionalGroupBox.Name = "groupBox4";
			this.additionalGroupBox.Size = new System.Drawing.Size(301, 43);
			this.additionalGroupBox.TabIndex = 15;
			this.additionalGroupBox.TabStop = false;
			this.additionalGroupBox.Text = "Additional";
			//
			// zipOutputCheckBox
			//
			this.zipOutputCheckBox.AutoSize = true;
			this.zipOutputCheckBox.Location = new System.Drawing.Point(6, 19);
			this.zipOutputCheckBox.Name = "ZipOrNotCheckBox";
			this.zipOutputCheckBox.Size = new System.Drawing.Size(121, 17);
			this.zipOutputCheckBox.TabIndex = 21;
			this.zipOutputCheckBox.Text = "Compress output file";
			this.toolTip.SetToolTip(this.zipOutputCheckBox, "Converts a bit longer");
			this.zipOutputCheckBox.UseVisualStyleBackColor = true;
			//
			// embedFontCheckBox
			//
			this.embedFontCheckBox.AutoSize = true;
			this.embedFontCheckBox.Checked = true;
			this.embedFontCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.embedFontCheckBox.Location = new System.Drawing.Point(162, 19);
			this.embedFontCheckBox.Name = "cbEmbedFont";
			this.embedFontCheckBox.Size = new System.Drawing.Size(98, 17);
			this.embedFontCheckBox.TabIndex = 20;
			this.embedFontCheckBox.Text = "Embedded font";
			this.embedFontCheckBox.UseVisualStyleBackColor = true;
			//
			// audioGroupBox
			//
			this.audioGroupBox.Controls.Add(this.convertAudioCheckBox);
			this.audioGroupBox.Controls.Add(this.audioTypeGroupBox);
			this.audioGroupBox.Controls.Add(this.label1);
			this.audioGroupBox.Controls.Add(this.cbInputQuality);
			this.audioGroupBox.Controls.Add(this.lblBitrate);
			this.audioGroupBox.Controls.Add(this.ddFrequency);
			this.audioGroupBox.Controls.Add(this.ddBitrate);
			this.audioGroupBox.Location = new System.Drawing.Point(3, 3);
			this.audioGroupBox.Name = "groupBox3";
			this.audioGroupBox.Size = new System.Drawing.Size(301, 92);
			this.audioGroupBox.TabIndex = 14;
			this.audioGroupBox.TabStop = false;
			//
			// convertAudioCheckBox
			//
			this.convertAudioCheckBox.AutoSize = true;
			this.convertAudioCheckBox.BackColor = System.Drawing.Color.White;
			this.convertAudioCheckBox.Checked = true;
			this.convertAudioCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.convertAudioCheckBox.Location = new System.Drawing.Point(6, 0);
			this.convertAudioCheckBox.Name = "cbConvertAudio";
			this.convertAudioCheckBox.Size = new System.Drawing.Size(92, 17);
			this.convertAudioCheckBox.TabIndex = 16;
			this.convertAudioCheckBox.Text = "Convert audio";
			this.convertAudioCheckBox.UseVisualStyleBackColor = false;
			this.convertAudioCheckBox.CheckedChanged += new System.EventHandler(this.ConvertAudioCheckBox_CheckedChanged);
			//
			// audioTypeGroupBox
			//
			this.audioTypeGroupBox.Controls.Add(this.stereoRadioButton);
			this.audioTypeGroupBox.Controls.Add(this.monoRadioButton);
			this.audioTypeGroupBox.Enabled = false;
			this.audioTypeGroupBox.Location = new System.Drawing.Point(162, 19);
			this.audioTypeGroupBox.Name = "AudioTypeBox";
			this.audioTypeGroupBox.Size = new System.Drawing.Size(133, 67);
			this.audioTypeGroupBox.TabIndex = 13;
			this.audioTypeGroupBox.TabStop = false;
			this.audioTypeGroupBox.Text = "Type";
			//
			// stereoRadioButton
			//
			this.stereoRadioButton.AutoSize = true;
			this.stereoRadioButton.Checked = true;
			this.stereoRadioButton.Location = new System.Drawing.Point(6, 19);
			this.stereoRadioButton.Name = "StereoRadioBtn";
			this.stereoRadioButton.Size = new System.Drawing.Size(56, 17);
			this.stereoRadioButton.TabIndex = 1;
			this.stereoRadioButton.TabStop = true;
			this.stereoRadioButton.Text = "Stereo";
			this.stereoRadioButton.UseVisualStyleBackColor = true;
			//
			// monoRadioButton
			//
			this.monoRadioButton.AutoSize = true;
			this.monoRadioButton.Location = new System.Drawing.Point(6, 45);
			this.monoRadioButton.Name = "MonoRadioBtn";
			this.monoRadioButton.Size = new System.Drawing.Size(52, 17);
			this.monoRadioButton.TabIndex = 0;
			this.monoRadioButton.Text = "Mono";
			this.monoRadioButton.UseVisualStyleBackColor = true;
			//
			// tabPage6
			//
			this.tabPage6.Controls.Add(this.registrationResultPanel);
			this.tabPage6.Controls.Add(this.scaleGroupBox);
			this.tabPage6.Controls.Add(this.registrationGroupBox);
			this.tabPage6.Location = new System.Drawing.Point(4, 22);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(429, 162);
			this.tabPage6.TabIndex = 5;
			this.tabPage6.Text = "License";
			this.tabPage6.UseVisualStyleBackColor = true;
			//
			// registrationResultPanel
			//
			this.registrationResultPanel.Controls.Add(this.registrationStatusLabel);
			this.registrationResultPanel.Controls.Add(this.updateLicenseButton);
			this.registrationResultPanel.Location = new System.Drawing.Point(3, 3);
			this.registrationResultPanel.Name = "pnlRegResult";
			this.registrationResultPanel.Size = new System.Drawing.Size(358, 77);
			this.registrationResultPanel.TabIndex = 19;
			//
			// registrationStatusLabel
			//
			this.registrationStatusLabel.AutoSize = true;
			this.registrationStatusLabel.Location = new System.Drawing.Point(6, 6);
			this.registrationStatusLabel.Name = "lblRegStatus";
			this.registrationStatusLabel.Size = new System.Drawing.Size(111, 13);
			this.registrationStatusLabel.TabIndex = 0;
			this.registrationStatusLabel.Text = "Your current license is";
			//
			// updateLicenseButton
			//
			this.updateLicenseButton.Location = new System.Drawing.Point(9, 43);
			this.updateLicenseButton.Name = "btnUpdateLicense";
			this.updateLicenseButton.Size = new System.Drawing.Size(98, 28);
			this.updateLicenseButton.TabIndex = 18;
			this.updateLicenseButton.Text = "Update License";
			this.updateLicenseButton.UseVisualStyleBackColor = true;
			this.updateLicenseButton.Click += new System.EventHandler(this.UpdateLicenseButton_Click);
			//
			// scaleGroupBox
			//
			this.scaleGroupBox.Controls.Add(this.scaleYUpDown);
			this.scaleGroupBox.Controls.Add(this.scaleXLabel);
			this.scaleGroupBox.Controls.Add(this.scaleYLabel);
			this.scaleGroupBox.Controls.Add(this.scaleXUpDown);
			this.scaleGroupBox.Location = new System.Drawing.Point(258, 86);
			this.scaleGroupBox.Name = "SetScaleBox";
			this.scaleGroupBox.Size = new System.Drawing.Size(168, 73);
			this.scaleGroupBox.TabIndex = 16;
			this.scaleGroupBox.TabStop = false;
			this.scaleGroupBox.Text = "Set scales";
			this.scaleGroupBox.Visible = false;
			//
			// scaleYUpDown
			//
			this.scaleYUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
			this.scaleYUpDown.Location = new System.Drawing.Point(59, 47);
			this.scaleYUpDown.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.scaleYUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.scaleYUpDown.Name = "ScaleYNumericUpdown";
			this.scaleYUpDown.Size = new System.Drawing.Size(44, 20);
			this.scaleYUpDown.TabIndex = 7;
			this.scaleYUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
			//
			// scaleXLabel
			//
			this.scaleXLabel.AutoSize = true;
			this.scaleXLabel.Location = new System.Drawing.Point(6, 24);
			this.scaleXLabel.Name = "ScaleXLabel";
			this.scaleXLabel.Size = new System.Drawing.Size(47, 13);
			this.scaleXLabel.TabIndex = 4;
			this.scaleXLabel.Text = "Scale X:";
			//
			// scaleYLabel
			//
			this.scaleYLabel.AutoSize = true;
			this.scaleYLabel.Location = new System.Drawing.Point(6, 49);
			this.scaleYLabel.Name = "ScaleYLabel";
			this.scaleYLabel.Size = new System.Drawing.Size(47, 13);
			this.scaleYLabel.TabIndex = 5;
			this.scaleYLabel.Text = "Scale Y:";
			//
			// scaleXUpDown
			//
			this.scaleXUpDown.Increment = new decimal(new int[] { 5, 0, 0, 0 });
			this.scaleXUpDown.Location = new System.Drawing.Point(59, 22);
			this.scaleXUpDown.Maximum = new decimal(new int[] { 200, 0, 0, 0 });
			this.scaleXUpDown.Minimum = new decimal(new int[] { 5, 0, 0, 0 });
			this.scaleXUpDown.Name = "ScaleXNumericUpdown";
			this.scaleXUpDown.Size = new System.Drawing.Size(43, 20);
			this.scaleXUpDown.TabIndex = 6;
			this.scaleXUpDown.Value = new decimal(new int[] { 100, 0, 0, 0 });
			//
			// actionComboBox
			//
			this.actionComboBox.Enabled = false;
			this.actionComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.actionComboBox.FormattingEnabled = true;
			this.actionComboBox.Items.AddRange(new object[] {
				"to .SWF",
				"to .EXE",
				"Generate thumbnails"});
			this.actionComboBox.Location = new System.Drawing.Point(86, 66);
			this.actionComboBox.Name = "SelectActionBox";
			this.actionComboBox.Size = new System.Drawing.Size(148, 24);
			this.actionComboBox.TabIndex = 18;
			this.actionComboBox.SelectedIndexChanged += new System.EventHandler(this.ActionComboBox_SelectedIndexChanged);
			//
			// logoPictureBox
			//
			this.logoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.logoPictureBox.Image = (System.Drawing.Image)ButtonArtwork.Interface2Mini();
			this.logoPictureBox.Location = new System.Drawing.Point(0, 0);
			this.logoPictureBox.Name = "LeftSideLogoPicture";
			this.logoPictureBox.Size = new System.Drawing.Size(82, 92);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.logoPictureBox.TabIndex = 14;
			this.logoPictureBox.TabStop = false;
			this.logoPictureBox.Click += new System.EventHandler(this.LogoPictureBox_Click);
			//
			// MainForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.ClientSize = new System.Drawing.Size(536, 291);
			this.Controls.Add(this.actionComboBox);
			this.Controls.Add(this.btnMoreOptions);
			this.Controls.Add(this.helpLinkLabel);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.convertSwfButton);
			this.Controls.Add(this.optionsTabControl);
			this.Controls.Add(this.outputDirectoryButton);
			this.Controls.Add(this.outputDirectoryTextBox);
			this.Controls.Add(this.outputDirectoryLabel);
			this.Controls.Add(this.selectPresentationButton);
			this.Controls.Add(this.presentationTextBox);
			this.Controls.Add(this.presentationLabel);
			this.Controls.Add(this.convertThumbnailsButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "MainForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FENVITEC Converter v.1.4";
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.imageQualityGroupBox.ResumeLayout(false);
			this.imageQualityGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageQualityTrackBar)).EndInit();
			this.slidesRangeGroupBox.ResumeLayout(false);
			this.slidesRangeGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.endSlideUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.startSlideUpDown)).EndInit();
			this.playbackGroupBox.ResumeLayout(false);
			this.playbackGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.slideToSlidePauseUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.animationDelayUpDown)).EndInit();
			this.registrationGroupBox.ResumeLayout(false);
			this.registrationGroupBox.PerformLayout();
			this.helpContextMenu.ResumeLayout(false);
			this.optionsTabControl.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.tabPage2.PerformLayout();
			this.animationModeGroupBox.ResumeLayout(false);
			this.animationModeGroupBox.PerformLayout();
			this.tabPage3.ResumeLayout(false);
			this.tabPage3.PerformLayout();
			this.imageFormatGroupBox.ResumeLayout(false);
			this.imageFormatGroupBox.PerformLayout();
			this.tabPage4.ResumeLayout(false);
			this.additionalGroupBox.ResumeLayout(false);
			this.additionalGroupBox.PerformLayout();
			this.audioGroupBox.ResumeLayout(false);
			this.audioGroupBox.PerformLayout();
			this.audioTypeGroupBox.ResumeLayout(false);
			this.audioTypeGroupBox.PerformLayout();
			this.tabPage6.ResumeLayout(false);
			this.registrationResultPanel.ResumeLayout(false);
			this.registrationResultPanel.PerformLayout();
			this.scaleGroupBox.ResumeLayout(false);
			this.scaleGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scaleYUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.scaleXUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

        private TemporaryFiles _sem = new TemporaryFiles();

		/// <summary>
		/// The license string is shown only as text. The track bar limit is taken from the
		/// converter, so the slider can never go past what ImageQuality accepts.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MainForm(string license)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// The designer sets Maximum to 2. This replaces it with the converter's own limit,
			// while Minimum stays 1, the value sent when the default quality box is checked.
			imageQualityTrackBar.Maximum = NorvoLix.Converters.FenviTecConverter.MaxImageQuality;
			// With license "Demo", for example, the label reads "Your current license is 'Demo'".
			// UpdateLicenseButton_Click rewrites the same label later.
			this.registrationStatusLabel.Text = "Your current license is '" + license + "'";
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Diagnostics.Conditional("DEBUG")]
        private void LoadLastUsedSettings()
        {
           try
           {
               NorvoLix.Properties.Settings settings = NorvoLix.Properties.Settings.Default;

			   string initDir = settings.InitialDirectory;
			   string pptName = settings.PresentationToConvert;
			   string outDir = settings.OutputDirectory;

			   string swfName = settings.SwfFilename;

               this.presentationFileDialog.InitialDirectory = (initDir != null) ? initDir : System.Windows.Forms.Application.ExecutablePath;
               this.presentationTextBox.Text = (pptName != null) ? pptName : string.Empty; 
               this.outputDirectoryTextBox.Text = (outDir != null) ? outDir : string.Empty;
               this.swfFilenameTextBox.Text = (swfName != null) ? swfName : string.Empty;
               
               if(initDir != null && pptName != null && outDir != null && swfName != null)
               {
                   EnableControls();
               }
           }
           catch
           {
           }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConvertSwfButton_Click(object sender, System.EventArgs e)
		{
            // Nothing is built unless the presentation path names an existing file; otherwise the
            // user only sees the "File not found" message at the end.
            if (System.IO.File.Exists(this.presentationTextBox.Text)) 
			{
			   // The name is stripped to its base so that ".swf" can be added once below. For
			   // example, "movie.swf" becomes "movie". The check is case-sensitive, so "movie.SWF"
			   // is left as typed.
			   if (swfFilenameTextBox.Text.Contains(".swf") || swfFilenameTextBox.Text.Contains(".exe"))
               {
				  swfFilenameTextBox.Text = System.IO.Path.GetFileNameWithoutExtension(swfFilenameTextBox.Text);
               }
               if (outputDirectoryTextBox.Text == null) 
	           {
		           System.Windows.Forms.MessageBox.Show("Incorrect folder path to save .swf file !" ,
						"Folder Path Error", System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Exclamation);
                   return;
	           }

               try
               {
                   // If the typed folder cannot be created, a "Converted" folder under the current
                   // directory is used instead and written back to the text box. Every later step
                   // reads the folder from the text box.
                   if(!Directory.Exists(outputDirectoryTextBox.Text))
                   {
                       Directory.CreateDirectory(outputDirectoryTextBox.Text);
                   }
               }
               catch
               {
                    Directory.CreateDirectory(Path.Combine(Directory.GetCurrentDirectory(), "Converted"));
                    outputDirectoryTextBox.Text = Path.Combine(Directory.GetCurrentDirectory(), "Converted");
               }  

				NorvoLix.Converters.FenviTecConverter converter = new 
					NorvoLix.Converters.FenviTecConverter(string.Empty);

				converter.PresentationPath = this.presentationTextBox.Text;
				converter.OutputDirectory = outputDirectoryTextBox.Text;

				converter.SlideToSlideMode = this.slideToSlideModeCheckBox.Checked;

				// The pause value is passed only in slide-to-slide mode; otherwise the converter
				// keeps its own SlideToSlidePause.
				if (this.slideToSlideModeCheckBox.Checked)
				{
					converter.SlideToSlidePause = System.Convert.ToInt32(this.slideToSlidePauseUpDown.Value);
				}

				converter.ConvertSlideAnimation = this.convertAnimationCheckBox.Checked;
				converter.ConvertSlideTransitions = this.convertTransitionsCheckBox.Checked;
				// The combo's selected position is compared with the numeric value of
				// ConverterEntity.Exe. This only works while the enum values match the item order
				// "to .SWF", "to .EXE", "Generate thumbnails".
				converter.ConvertToExe = (this.actionComboBox.SelectedIndex == (int)(ConverterEntity.Exe)) 
					? true : false;
				converter.EffectOnClick = this.byClickRadioButton.Checked;
				converter.IsAnimationAutomated = this.autoAnimRadioButton.Checked;
				converter.GenerateXml = this.generateXmlCheckBox.Checked;
				converter.DefaultAnimationDelay = System.Convert.ToUInt16(this.animationDelayUpDown.Value);
				// This file name is provisional: ThreadStartConvert replaces it with a
				// time-stamped name before calling Convert.
				converter.FileToWriteTo = System.IO.Path.Combine(
					this.outputDirectoryTextBox.Text, this.swfFilenameTextBox.Text + ".swf");
				converter.EmbedFont = this.embedFontCheckBox.Checked;
				// When the default box is checked, 1 is sent no matter where the slider stands.
				// DefaultImageQualityCheckBox_CheckedChanged also puts the slider back to 1, so
				// the two agree.
				converter.ImageQuality = this.defaultImageQualityCheckBox.Checked ? 1 : this.imageQualityTrackBar.Value;
				converter.ZippedOut = this.zipOutputCheckBox.Checked;

				// The range is read from the up-downs, whose limits are 1 to 1000, only when the
				// range box is checked; otherwise the whole presentation is converted.
				if (this.rangeConvertCheckBox.Checked == true)
				{
					int startSlide = (int)startSlideUpDown.Value;
					int endSlide = (int)endSlideUpDown.Value;

					decimal startValue = startSlideUpDown.Value;
					if (!int.TryParse(startValue.ToString(), out startSlide))
					{
                        if (int.TryParse(endSlideUpDown.Value.ToString(), out endSlide))
                        {                            
                            System.Windows.Forms.MessageBox.Show("Converter slide indexes are not correctly input", "Converter slide indexes Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
                            return;
                        }
					}

					//check start and end slides
					if (startSlide > endSlide)
					{
						// StartSlideUpDown_ValueChanged raises the end when the start passes it,
						// but the end can still be lowered below the start. For example, start 5
						// and end 3 stop here without converting.
						System.Windows.Forms.MessageBox.Show(
							"Converter slide start index is more than end one", 
							"Converter slide indexes Error", 
							System.Windows.Forms.MessageBoxButtons.OK, 
							System.Windows.Forms.MessageBoxIcon.Exclamation);

						return;
					}

					// Reached only with start <= end, for example 2 and 6, which are passed as
					// StartSlideIndex 2 and EndSlideIndex 6.
					converter.OnlyForNextSlides = true;
					converter.StartSlideIndex = startSlide;
					converter.EndSlideIndex = endSlide;
				}

				// A converter that already reports looping keeps it; only a false value is
				// replaced by the loop checkbox.
				if (converter.PlayCircle == false)
				{
					converter.PlayCircle = this.loopCheckBox.Checked;
				}

				// The up-down limits of 5 to 200 keep both values positive, so they are passed on
				// as floats; for example, 100 becomes 100f.
				if ((this.scaleXUpDown.Value > 0) && (this.scaleYUpDown.Value > 0))
				{
					converter.ScaleX = (float)this.scaleXUpDown.Value;
					converter.ScaleY = (float)this.scaleYUpDown.Value;
				}

				if (this.separateSlidesCheckBox.Checked == true)
				{
					converter.SeparateSlides = true;
				}
				if (this.hideNavigationPanelCheckBox.Checked == true)
				{
					converter.HideNavigationPanel = true;
				}

				// Custom audio settings are sent only when conversion is on and the input quality
				// box is cleared; otherwise the converter's own audio defaults apply.
				if (this.convertAudioCheckBox.Checked == true)
				{
					// Convert audio
					converter.AudioProperties.ConvertAudio = true;

                    if(!this.cbInputQuality.Checked)
                    {
                        converter.AudioProperties.InputQuality = false;
                        // SelectedValue returns the Value member bound in FillAudioLists. The
                        // unboxing cast only succeeds while those items carry uint values.
                        converter.AudioProperties.Frequency = (uint)this.ddFrequency.SelectedValue;
                        converter.AudioProperties.Type = (uint)(this.stereoRadioButton.Checked ? OutputAudioType.Stereo : OutputAudioType.Mono);
                        converter.AudioProperties.Bitrate = (uint)this.ddBitrate.SelectedValue;
                    }
				}
				else
				{
					converter.AudioProperties.ConvertAudio = false;
				}

				
				// Order matters here. The status window is created before the worker thread starts,
				// because the worker closes it when the conversion fails; controls are disabled,
				// and then the status window blocks in ShowDialog until it is closed. The
				// FormClosed handler is the only place the controls come back and the name, path
				// and frame indexes used later by GenerateThumbnailsForSwf and GenerateHtml are
				// recorded.
				try
				{
                    //save this variable for work inside thread
                    this._workDirStar = outputDirectoryTextBox.Text;
                    this._converter = converter;
					_workConverterThread = new System.Threading.Thread(this.ThreadStartConvert);
                    //open StatusWindow to show convertation
					_statusForm = new StatusWindow(converter, _workConverterThread, this.closeStatusWindowCheckBox.Checked);
					_workConverterThread.Start();

					WorkingWithControls();

                    // subscribe for Closed event to update UI after status window closed
                    _statusForm.FormClosed +=
						new System.Windows.Forms.FormClosedEventHandler(
						delegate(object object_, System.Windows.Forms.FormClosedEventArgs e_)
						{
							// This runs on the UI thread after the modal window closes, whether
							// the conversion finished or the worker closed the window after a
							// failure.
							this.EnableControls();

                            //we'll work only with main swf file, there is no needs to work with slides
                            this._swfFilenName = Path.GetFileName(converter.FileToWriteTo);
                            // converter.FileToWriteTo now holds the time-stamped name set by the
                            // worker, for example "file_14_05_09.swf". That name is what
                            // GenerateThumbnailsForSwf uses to name the ".thumbs" folder.
                            this._workPathToSwf = this.outputDirectoryTextBox.Text;

                            // The frame indexes come from the converter after the run and are
                            // passed to GenerateHtml unchanged.
                            this._workSlideFrameIndexes = converter.SlideFrameIndexes;

                            // A movie written in one piece gets its thumbnails and its slides page.
                            if (File.Exists(converter.FileToWriteTo))
                            {
                                this.GenerateThumbnailsForSwf();
                            }
						});

                    // ShowDialog does not return until the status window closes, so the click
                    // handler stays on the stack for the whole conversion while the dialog keeps
                    // the UI responsive.
                    _statusForm.ShowDialog();
				}
				catch
				{
					// Only exceptions raised on the UI thread while setting up or showing the
					// dialog land here; failures inside the conversion are handled in
					// ThreadStartConvert.
					System.Windows.Forms.MessageBox.Show(
						"FenviTecConverter could not convert presentation: " + this.presentationTextBox.Text, 
						"General convertion error", 
						System.Windows.Forms.MessageBoxButtons.OK, 
						System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(
					"Please select valid PowerPoint file", 
					"File not found", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ThreadStartConvert()
        {
            try
            {
                // The worker writes to "<name>_hh_mm_ss.swf". TimeOfDay.ToString() always starts
                // with "hh:mm:ss", so Substring(0, 8) keeps exactly those eight characters once the
                // colons are replaced. For example 14:05:09.1234567 becomes "14_05_09", which
                // gives "file_14_05_09.swf". Each run therefore gets its own file, and
                // FileToWriteTo is set to it so that the preview and the slides page find it.
                this._converter.FileToWriteTo = Path.Combine(this.outputDirectoryTextBox.Text, this.swfFilenameTextBox.Text
                    + "_" +
                    DateTime.Now.TimeOfDay.ToString().Replace(":", "_").Substring(0, 8)
                    + ".swf");
                // Convert writes to the time-stamped path. After it returns, the output folder
                // recorded before the thread started is opened through the shell.
                this._converter.Convert(this._converter.FileToWriteTo);
                System.Diagnostics.Process.Start(this._workDirStar);
            }
            catch (NorvoLix.Converters.PowerPointSupportFileExtException)
            {
                // An unsupported presentation version gets its own message; closing the status
                // window then fires the FormClosed handler that turns the controls back on.
                System.Windows.Forms.MessageBox.Show("Unsupported PPT file version", string.Empty, 
                    System.Windows.Forms.MessageBoxButtons.OK, 
                    System.Windows.Forms.MessageBoxIcon.Error);

                this._statusForm.Close();
            }
            catch (Exception ex) 
            {
                //We should not show clojed case
                if (!(ex is System.Threading.ThreadAbortException))
                {
                    // Any other failure shows the full exception text. A ThreadAbortException
                    // raised while the thread is being aborted is skipped so that no message
                    // appears.
                    System.Windows.Forms.MessageBox.Show(ex.ToString(), "PPT 2 SWF SDK internal error occurred", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Error);
                }
                
                //close StatusWindow
                try
                {
                    // Close is wrapped so that an exception here cannot escape the thread; an
                    // unhandled exception on a worker thread ends the process.
                    this._statusForm.Close();
                }
                catch
                { }                
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EnableControls()
        {
            // This is the inverse of WorkingWithControls: both touch the same five controls, so
            // whatever one switches off the other switches back on.
            this.optionsTabControl.Enabled = true;
            this.btnMoreOptions.Enabled = true;
            this.convertSwfButton.Enabled = true;
            this.convertThumbnailsButton.Enabled = true;
            this.actionComboBox.Enabled = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void WorkingWithControls()
        {
            // Called both during a conversion and when UpdateControlsState finds the presentation
            // or output path empty.
            this.optionsTabControl.Enabled = false;
            this.btnMoreOptions.Enabled = false;
            this.convertThumbnailsButton.Enabled = false;
            this.convertSwfButton.Enabled = false;
            this.actionComboBox.Enabled = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectPresentationButton_Click(object sender, System.EventArgs e)
		{
            // Several files can be picked, but only FileName, the first selection, is copied into
            // the text box.
            presentationFileDialog.Multiselect = true;

            // A remembered folder that no longer exists is replaced by the current directory
            // before the dialog opens.
            if (!System.IO.Directory.Exists(presentationFileDialog.InitialDirectory))
            {
                presentationFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();
            }

			if (this.presentationFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				// Setting the text fires PresentationTextBox_TextChanged, which also fills in the
				// movie name and a "Converted" output folder next to the file.
				this.presentationTextBox.Text = this.presentationFileDialog.FileName;
				this.EnableControls();

				// The folder of the chosen file becomes the starting folder for the next time the
				// dialog opens.
				this.presentationFileDialog.InitialDirectory = (System.IO.Path.GetDirectoryName(this.presentationFileDialog.FileName));
			}

			this.presentationTextBox.SelectAll();
			this.outputDirectoryTextBox.SelectAll();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OutputDirectoryButton_Click(object sender, System.EventArgs e)
		{
			// Assigning the text fires OutputDirectoryTextBox_TextChanged, which enables or
			// disables the controls. On Cancel, the old path stays.
			if (this.outputFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				outputDirectoryTextBox.Text = this.outputFolderDialog.SelectedPath;
			}

			outputDirectoryTextBox.SelectAll();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConvertThumbnailsButton_Click(object sender, System.EventArgs e)
		{
            // Both HTML names must end in ".html" in any letter case. For example, "index.htm" is
            // rejected and "Slides.HTML" is accepted.
            if (!checkFileExt(indexHtmlTextBox.Text, "html"))
			{
				System.Windows.Forms.MessageBox.Show(
					"Incorrect index .html  filename!",
					"Html  Filename Error", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            if (!checkFileExt(slidesHtmlTextBox.Text, "html"))
			{
				System.Windows.Forms.MessageBox.Show(
					"Incorrect slides .html file name!",
					"Html  Filename Error", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            // A path of only spaces counts as empty and stops the run before anything is created.
            if (!(outputDirectoryTextBox.Text.Trim() != string.Empty))
			{
				System.Windows.Forms.MessageBox.Show(
					"Incorrect folder path to save .swf file!",
					"Invalid path", 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Exclamation);
                return;
            }

            NorvoLix.Converters.ThumbnailProducer producer = new 
				NorvoLix.Converters.ThumbnailProducer();
			producer.PresentationPath = this.presentationTextBox.Text;
			
            string outputDirectory = string.Empty;
			
            try
            {
			    if(!System.IO.Directory.Exists(outputDirectoryTextBox.Text))
			    {
				    System.IO.Directory.CreateDirectory(outputDirectoryTextBox.Text);
                    outputDirectory = outputDirectoryTextBox.Text;
			    }
            }
            catch 
            {
                // If the folder cannot be created, "Converted" under the current directory is used
                // and written back, so the output path built below uses the fallback.
                outputDirectory = System.IO.Directory.GetCurrentDirectory() + "\\Converted";
                System.IO.Directory.CreateDirectory(outputDirectory);
                outputDirectoryTextBox.Text = outputDirectory; //save last result
            }

			// Each run writes to its own subfolder. At 09:30:15.5, for example, the prefix is
			// "thumbs_09_30_15", so images go to "<output>\thumbs_09_30_15".
			string prefix = "thumbs_" + DateTime.Now.TimeOfDay.ToString().Replace(":", "_").Substring(0, 8);
			producer.OutputDirectory = System.IO.Path.Combine(outputDirectoryTextBox.Text, prefix);
			
			producer.IndexHTMLName = indexHtmlTextBox.Text;
			producer.ImageFormat = GetImageFormat();
			producer.SlidesHTMLName = slidesHtmlTextBox.Text;
			
			// Same range rules as the movie conversion: the values come from the up-downs and
			// start must not exceed end.
			if (rangeConvertCheckBox.Checked == true)
			{
				int startSlide = (int)startSlideUpDown.Value;
				int endSlide = (int)endSlideUpDown.Value;

				decimal startValue = startSlideUpDown.Value;
				if (!Int32.TryParse(startValue.ToString(), out startSlide))
				{
                    if (Int32.TryParse(endSlideUpDown.Value.ToString(), out endSlide))
                    {
                        System.Windows.Forms.MessageBox.Show("Converter slide indexes are not correctly input",
                            "Converter slide indexes Error", 
                            System.Windows.Forms.MessageBoxButtons.OK, 
                            System.Windows.Forms.MessageBoxIcon.Exclamation);
                        return;
                    }
				}

				//check start and end slides
				if (startSlide > endSlide)
				{
					System.Windows.Forms.MessageBox.Show("Converter slide start index is more than end one",
                        "Converter slide indexes Error", 
                        System.Windows.Forms.MessageBoxButtons.OK, 
                        System.Windows.Forms.MessageBoxIcon.Exclamation);
					return;
				}

				producer.OnlyForNextSlides = true;
				producer.StartSlideIndex = startSlide;
				producer.EndSlideIndex = endSlide;
			}

			Cursor current = Cursor;
			Dictionary<Control, Cursor> prevCursors = new Dictionary<Control,Cursor>();
			try
			{
				//store current cursors                                
				foreach (Control control in this.Controls)
				{
					// Only the form's direct child controls are visited. Those already showing the
					// wait cursor are not recorded, so the finally block restores just the cursors
					// this call changed.
					if (control.Cursor != Cursors.WaitCursor)
					{
						prevCursors.Add(control, control.Cursor);
						control.Cursor = Cursors.WaitCursor;
					}
				}

				//set main cursor
				this.Cursor = Cursors.WaitCursor;

				// Produce runs on the UI thread, so the window does not repaint until it returns;
				// the wait cursors signal this.
				producer.Produce();

				System.Diagnostics.Process.Start(outputDirectoryTextBox.Text);

				string startPage = producer.OutputDirectory + "\\" + producer.SlidesHTMLName;
				if (System.IO.File.Exists(startPage))
				{
                    // The slides page is opened only if the producer actually wrote it, under the
                    // run's own thumbs folder.
                    System.Diagnostics.Process.Start("iexplore.exe", "\"" + startPage + "\"");
				}
			}
			catch
			{
				// Any failure from producing, opening the folder or starting the browser ends up
				// in this one message; the cursors are still restored in finally.
				System.Windows.Forms.MessageBox.Show(
					"Power Point could not open current presentation: " + this.presentationTextBox.Text, 
					"Supporting .pptx Error",
					 System.Windows.Forms.MessageBoxButtons.OK, 
					 System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			finally
			{
                foreach(Control control in prevCursors.Keys)
                {
                    control.Cursor = prevCursors[control];
                }
                this.Cursor = current;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetImageFormat()
		{
			string imageFormat;

			// JPG takes priority, then PNG, and BMP is the fallback when neither is checked. The
			// designer starts with JPG checked.
			if (this.jpgRadioButton.Checked == true)
			{
				imageFormat = "JPG";
			}
			else
			{
				imageFormat = (this.pngRadioButton.Checked == true) ? "PNG" : "BMP";
			}
            return imageFormat;
		}

		/// <summary>
		/// Generates thumbnails in a new directory under selected when it is already SWF in it
		/// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GenerateThumbnailsForSwf()
		{
			// Called from the status window's FormClosed handler once the movie file exists; the
			// presentation path is read again from the text box.
			NorvoLix.Converters.ThumbnailProducer producer = new NorvoLix.Converters.ThumbnailProducer();
			producer.PresentationPath = this.presentationTextBox.Text;

			string prefix = string.Empty;
			
			// prefix is empty, so dirPath is just the output folder from the text box.
			string dirPath = outputDirectoryTextBox.Text + prefix;
			
			try
			{
				if (!System.IO.Directory.Exists(dirPath))
				{
					System.IO.Directory.CreateDirectory(dirPath);
				}
			}
			catch
			{
				// The same "Converted" fallback as in the click handlers, and it is also written
				// back to the text box.
				dirPath = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Converted" + prefix);
				System.IO.Directory.CreateDirectory(dirPath);
				outputDirectoryTextBox.Text = dirPath;
			}
			
			// For "file_14_05_09.swf" the name is "file_14_05_09", so images go into
			// "<output>\file_14_05_09.thumbs", next to the movie.
			string swfName = System.IO.Path.GetFileNameWithoutExtension(this._swfFilenName);
			if (!System.IO.Directory.Exists(System.IO.Path.Combine(dirPath, swfName + ".thumbs")))
			{
				System.IO.Directory.CreateDirectory(System.IO.Path.Combine(dirPath, swfName + ".thumbs"));
			}
           
			producer.OutputDirectory = System.IO.Path.Combine(dirPath, swfName + ".thumbs");
			
			// The ".." prefix makes the producer place its HTML pages in the folder above
			// ".thumbs". The pages are then deleted below and replaced by the one built in
			// GenerateHtml.
			producer.IndexHTMLName = ".." + System.IO.Path.DirectorySeparatorChar + this.indexHtmlTextBox.Text;
			producer.ImageFormat = GetImageFormat();
			producer.SlidesHTMLName = ".." + System.IO.Path.DirectorySeparatorChar + this.slidesHtmlTextBox.Text;

            try
            {
                // A producer failure is reported, but the method goes on to remove the producer's
                // pages and write the slides page anyway.
                producer.Produce();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, "Thumbnail producing error",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }

			// These paths resolve to the output folder itself because of the ".." prefix above.
			string indexPath = System.IO.Path.Combine(producer.OutputDirectory, producer.IndexHTMLName);
			string slidesPath = System.IO.Path.Combine(producer.OutputDirectory, producer.SlidesHTMLName);

			//remove files
			if (System.IO.File.Exists(indexPath))
			{
				// Removing both producer pages leaves GenerateHtml's page as the only HTML for
				// this movie in the output folder.
				System.IO.File.Delete(indexPath);
			}
			if (System.IO.File.Exists(slidesPath))
			{
				System.IO.File.Delete(slidesPath);
			}

			//generate html
			try
			{
				// GetImageFormat is read again, so the page refers to the same image format the
				// producer was given a moment earlier.
				GenerateHtml(swfName, GetImageFormat(), this._workSlideFrameIndexes);
				System.Diagnostics.Process.Start(this._workDirStar);
			}
			catch
			{
				System.Windows.Forms.MessageBox.Show("Cannot generate slides HTML page", string.Empty, 
					System.Windows.Forms.MessageBoxButtons.OK, 
					System.Windows.Forms.MessageBoxIcon.Error);
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GenerateHtml(string swfName, string imageFormat, int[] slideFrameIndexes)
		{
			// The page is named after the movie, for example "file_14_05_09.html", and placed in
			// the folder recorded when the status window closed.
			string filename = System.IO.Path.Combine(this._workPathToSwf, swfName + ".html");

			// CreateText replaces any existing file of that name, and the using block closes it
			// even if Build throws, which leaves the error to the caller's catch.
			using (System.IO.TextWriter html = System.IO.File.CreateText(filename))
			{
				html.WriteLine(SlidesHtml.SlidesPageBuilder.Build(swfName, imageFormat, slideFrameIndexes));
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PresentationTextBox_TextChanged(object sender, System.EventArgs e)
		{
            // A path wrapped in quotes loses only its leading and trailing quotes. Assigning Text
            // here fires this handler once more, and that second pass finds no quote and
            // continues.
            if(presentationTextBox.Text.IndexOf("\"") >= 0)
            {
                presentationTextBox.Text = (presentationTextBox.Text).Trim(new char[] { '"'});
            }

			// For "C:\decks\talk.pptx" the movie name becomes "talk", and the output folder below
			// becomes "C:\decks\Converted".
			string presentationFileName = System.IO.Path.GetFileNameWithoutExtension(presentationTextBox.Text);
			this.swfFilenameTextBox.Text = presentationFileName;

            try
            {
                // An empty or malformed path makes GetDirectoryName throw. The exception is
                // swallowed, so the previous output folder stays.
                this.outputDirectoryTextBox.Text = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(presentationTextBox.Text), "Converted");
            }
            catch
            {
            }

			// The movie name assignment above has already run this same check through
			// SwfFilenameTextBox_TextChanged; this call covers the final text.
			this.UpdateControlsState();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateControlsState()
		{
			// Both paths must be non-empty for the options and convert buttons to work; clearing
			// either one disables all five controls.
			if (presentationTextBox.Text.Length != 0 && outputDirectoryTextBox.Text.Length != 0)
			{
				EnableControls();
			}
			else
			{
				WorkingWithControls();
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, System.EventArgs e)
		{
			actionComboBox.SelectedValue = actionComboBox.Items[0];
			// Assigning the first item's text selects that item, which fires
			// ActionComboBox_SelectedIndexChanged, so the movie convert button is the one shown at
			// start.
			actionComboBox.Text = actionComboBox.Items[0].ToString();

			// The audio lists are filled before the form is shown, so their default selections
			// exist before any audio checkbox handler resets them. The height of 152 then
			// collapses the window to its top part while the option tabs are hidden.
			FillAudioLists();

			//resize bar
			this.Height = 152;

			//resize image
			logoPictureBox.Width = actionComboBox.Location.X - 1;
			// The logo fills the area left of the action combo, down to the combo's bottom edge;
			// for example, a combo at x 86 gives a logo 85 wide.
			logoPictureBox.Height = actionComboBox.Location.Y + actionComboBox.Height;
			logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HelpLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The menu opens at the label's own top-left corner, so it covers the link rather than
			// following the mouse.
			this.helpContextMenu.Show(this.helpLinkLabel, new System.Drawing.Point(0, 0));
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void toggleRangedSlidesConverting(object sender, System.EventArgs e)
		{
			// The group is flipped rather than set from the checkbox. It stays in step because
			// both start off together and each change of the box toggles it once.
			slidesRangeGroupBox.Enabled = !slidesRangeGroupBox.Enabled;

			startSlideUpDown.Focus();
			startSlideUpDown.Select(1, 1);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OutputDirectoryTextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateControlsState();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SwfFilenameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.UpdateControlsState();

            // The name box can be edited only when both the presentation path and the output
            // folder hold more than spaces.
            this.swfFilenameTextBox.Enabled = (this.presentationTextBox.Text.Trim().Length != 0 && outputDirectoryTextBox.Text.Trim().Length != 0);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OpenTargetFile(object sender, System.EventArgs e)
		{
            string file = outputDirectoryTextBox.Text + "\\" + swfFilenameTextBox.Text;
            
            if(File.Exists(file))
            {
                System.Diagnostics.Process.Start(file);
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("The target file doesn't exist", string.Empty, 
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GenerateThumbnailsButton_Click(object sender, System.EventArgs e)
		{
			this.GenerateThumbnailsForSwf();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SlideToSlideModeCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The pause value is read only in slide-to-slide mode, so it is editable only then.
			slideToSlidePauseUpDown.Enabled = this.slideToSlideModeCheckBox.Checked;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DefaultImageQualityCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking the default box locks the slider at 1, the same value the conversion sends
			// for default quality.
			this.imageQualityTrackBar.Enabled = !this.defaultImageQualityCheckBox.Checked;
			if (this.defaultImageQualityCheckBox.Checked)
			{
                this.imageQualityTrackBar.Value = 1;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FillAudioLists()
		{
			ArrayList frequencies = new ArrayList();
			// The display text is only a label; the converter receives the uint from each enum
			// value.
			frequencies.Add(new DDItemsList((uint)OutputAudioFrequency.Hz11025, " 11 kHz "));
			frequencies.Add(new DDItemsList((uint)OutputAudioFrequency.Hz22050, " 22 kHz "));
			frequencies.Add(new DDItemsList((uint)OutputAudioFrequency.Hz44100, " 44 kHz "));

			this.ddFrequency.DataSource = frequencies;
			this.ddFrequency.ValueMember = "Value";
			this.ddFrequency.DisplayMember = "ItemName";
			// The defaults here, 44 kHz at index 2 and 128 kb/s at index 1, are the same positions
			// InputQualityCheckBox_CheckedChanged restores, so both places must change together if
			// a list changes.
			this.ddFrequency.SelectedIndex = 2;

			ArrayList bitrates = new ArrayList();
			bitrates.Add(new DDItemsList((uint)OutputAudioBitrate.Kb32, "32 kb/s"));
			bitrates.Add(new DDItemsList((uint)OutputAudioBitrate.Kb128, "128 kb/s"));
			bitrates.Add(new DDItemsList((uint)OutputAudioBitrate.Kb196, "196 kb/s"));
			bitrates.Add(new DDItemsList((uint)OutputAudioBitrate.Kb320, "320 kb/s"));

			this.ddBitrate.DataSource = bitrates;
			this.ddBitrate.ValueMember = "Value";
			this.ddBitrate.DisplayMember = "ItemName";
			this.ddBitrate.SelectedIndex = 1;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InputQualityCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
            // Keeping input quality disables every custom audio control, so none of them can be
            // changed while their values would be ignored.
            audioTypeGroupBox.Enabled = this.cbInputQuality.Checked ? false : true;
            this.ddFrequency.Enabled = this.cbInputQuality.Checked ? false : true;
			this.ddBitrate.Enabled = cbInputQuality.Checked ? false : true;

		    // Going back to input quality also resets the custom choices to stereo, 128 kb/s and
		    // 44 kHz.
		    if (this.cbInputQuality.Checked )
			{
				stereoRadioButton.Checked = true;
				ddBitrate.SelectedIndex = 1; //128 kb/s
				ddFrequency.SelectedIndex = 2; //44 kHz
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MoreOptionsButton_Click(object sender, System.EventArgs e)
		{
			// Showing the tabs lets AutoSize grow the window to fit them and switches to the full
			// logo.
			if (this.optionsTabControl.Visible == false)
			{
				this.optionsTabControl.Visible = true;
				this.AutoSize = true;
				this.btnMoreOptions.FlatStyle = FlatStyle.Standard;
				this.btnMoreOptions.Text = "Less";

				this.logoPictureBox.Image = (System.Drawing.Image)ButtonArtwork.Interface2();

				this.logoPictureBox.Width = this.actionComboBox.Location.X - 1;
				this.logoPictureBox.Height = this.optionsTabControl.Location.Y + this.optionsTabControl.Height;
				logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			}
			else
			{
				this.btnMoreOptions.FlatStyle = FlatStyle.Standard;
				this.btnMoreOptions.Text = "More Options";

				this.optionsTabControl.Visible = false;
				this.logoPictureBox.Image = (System.Drawing.Image)ButtonArtwork.Interface2Mini();
				// Collapsing removes the tab control's height from the window; with the designer
				// height of 188, a 340-high window becomes 152.
				this.Height = this.Height - this.optionsTabControl.Size.Height;

				this.logoPictureBox.Width = actionComboBox.Location.X - 1;
				this.logoPictureBox.Height = actionComboBox.Location.Y + actionComboBox.Height;
				logoPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
			}

            // The name box is re-evaluated on each toggle with the same two-path rule as
            // SwfFilenameTextBox_TextChanged, except that spaces count as text here.
            swfFilenameTextBox.Enabled = (presentationTextBox.Text != "" && outputDirectoryTextBox.Text != "");
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConvertTransitionsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LogoPictureBox_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://www.converter-vendor.example");
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ActionComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The General tab is selected first, so movie actions always open on it.
			this.optionsTabControl.SelectedIndex = 0;

			switch (this.actionComboBox.SelectedIndex)
			{
				case (int)ConverterEntity.Swf:
				case (int)ConverterEntity.Exe:
					// Both convert buttons sit at the same position, so exactly one is visible for
					// each action.
					this.convertSwfButton.Visible = true;
					this.convertThumbnailsButton.Visible = false;
					break;
				case (int)ConverterEntity.Thumbs:
					this.convertThumbnailsButton.Visible = true;
					this.convertSwfButton.Visible = false;
					// The Thumbnails tab sits at index 2; this selects it through the enum value,
					// which must equal that index.
					this.optionsTabControl.SelectedIndex = (int)ConverterEntity.Thumbs;       
					break;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartSlideUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			// Raising the start above the end pulls the end up with it. For example, start 7 and
			// end 4 makes the end 7. Lowering the start never changes the end.
			if (this.startSlideUpDown.Value > endSlideUpDown.Value)
			{
				this.endSlideUpDown.Value = this.startSlideUpDown.Value;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConvertAnimationCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The mode choices, by click or automatic with a delay, only matter when animations
			// are converted.
			this.animationModeGroupBox.Enabled = this.convertAnimationCheckBox.Checked;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AutoAnimRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// The delay and its "(sec)" label are used only in automatic mode.
			this.animationDelayUpDown.Enabled = this.autoAnimRadioButton.Checked;
			this.delayUnitsLabel.Enabled = this.autoAnimRadioButton.Checked;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ConvertAudioCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Turning audio on clears input quality, which enables the custom audio controls.
			// Turning it off checks and locks input quality, and that handler resets the custom
			// choices.
			this.cbInputQuality.Enabled = convertAudioCheckBox.Checked;
            this.cbInputQuality.Checked = !convertAudioCheckBox.Checked;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SwfFilenameTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// These nine characters cannot appear in a Windows file name, so typing them is
			// ignored. Pasted text is not checked here.
			if ((e.KeyChar == '<')
				|| (e.KeyChar == '>')
				|| (e.KeyChar == '*')
				|| (e.KeyChar == '?')
				|| (e.KeyChar == ':')
				|| (e.KeyChar == '|')
				|| (e.KeyChar == '/')
				|| (e.KeyChar == '\\')
				|| (e.KeyChar == '"'))
			{
				// Handled stops the character from reaching the text box.
				e.Handled = true;
			}
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void VisitWebSiteMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://converter-vendor.example");
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SupportMenuItem_Click(object sender, System.EventArgs e)
		{
			System.Diagnostics.Process.Start("http://converter-vendor.example/contact-us/");
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AboutMenuItem_Click(object sender, System.EventArgs e)
		{
			// The About window opens without blocking the main window, so several can be open at
			// once.
			AboutWin aboutWin = new AboutWin();
			aboutWin.Show();
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateLicenseButton_Click(object sender, System.EventArgs e)
		{
            // ShowDialog blocks until the registration window closes; its result is read only
            // afterwards.
            Registration registration = new Registration();
            registration.ShowDialog();

            norvolix.Licensing.License.LicenseType result = registration.ActivationResult;

            // Only an activation changes the licence; a cancelled or refused update leaves
            // Demo as the result and the licence shown as it was.
            if (result != norvolix.Licensing.License.LicenseType.Demo)
            {
                this.registrationStatusLabel.Text = "Your current license is '" + 
                    System.Enum.GetName(typeof(norvolix.Licensing.License.LicenseType),
                        result) + "'";
            }
		}

		/// <summary>
		/// Created for each movie conversion; the worker thread closes it on failure, and its
		/// FormClosed handler does the follow-up work.
		/// </summary>
		private StatusWindow _statusForm;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.Label presentationLabel;
		private System.Windows.Forms.TextBox presentationTextBox;
		private System.Windows.Forms.OpenFileDialog presentationFileDialog;
		private System.Windows.Forms.FolderBrowserDialog outputFolderDialog;
		private System.Windows.Forms.Label outputDirectoryLabel;
		private System.Windows.Forms.TextBox outputDirectoryTextBox;
		private System.Windows.Forms.Button outputDirectoryButton;
		private System.Windows.Forms.CheckBox separateSlidesCheckBox;
		private System.Windows.Forms.TextBox swfFilenameTextBox;
		private System.Windows.Forms.Label swfFilenameLabel;
		private System.Windows.Forms.Button convertSwfButton;
		private System.Windows.Forms.TextBox slidesHtmlTextBox;
		private System.Windows.Forms.TextBox indexHtmlTextBox;
		private System.Windows.Forms.Label indexHtmlLabel;
		private System.Windows.Forms.Label slidesHtmlLabel;
		private System.Windows.Forms.Button convertThumbnailsButton;
		private System.Windows.Forms.CheckBox convertTransitionsCheckBox;
		private System.Windows.Forms.CheckBox convertAnimationCheckBox;
		private System.Windows.Forms.CheckBox slideToSlideModeCheckBox;
		private System.Windows.Forms.CheckBox rangeConvertCheckBox;
		private System.Windows.Forms.GroupBox slidesRangeGroupBox;
		private System.Windows.Forms.Label startSlideLabel;
		private System.Windows.Forms.Label endSlideLabel;
		private System.Windows.Forms.CheckBox loopCheckBox;
		private System.Windows.Forms.GroupBox playbackGroupBox;
		private System.Windows.Forms.NumericUpDown slideToSlidePauseUpDown;
		private System.Windows.Forms.TrackBar imageQualityTrackBar;
		private System.Windows.Forms.CheckBox defaultImageQualityCheckBox;
		private System.Windows.Forms.GroupBox imageQualityGroupBox;
		private System.Windows.Forms.Label lblImagesWorstQuality;
		private System.Windows.Forms.Label lblImagesBestQuality;
		private System.Windows.Forms.GroupBox registrationGroupBox;
		private System.Windows.Forms.Label licenseKeyLabel;
		private System.Windows.Forms.Label licenseUserLabel;
		private System.Windows.Forms.LinkLabel helpLinkLabel;
		private System.Windows.Forms.TextBox tbKey;
		private System.Windows.Forms.TextBox tbUser;
		private System.Windows.Forms.CheckBox cbInputQuality;
		private System.Windows.Forms.Label lblBitrate;
		private System.Windows.Forms.ComboBox ddBitrate;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox ddFrequency;
		private System.Windows.Forms.Button selectPresentationButton;
		private System.Windows.Forms.Button btnMoreOptions;
		private System.Windows.Forms.TabControl optionsTabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.TabPage tabPage4;
		private System.Windows.Forms.TabPage tabPage6;
		private System.Windows.Forms.NumericUpDown endSlideUpDown;
		private System.Windows.Forms.NumericUpDown startSlideUpDown;
		private System.Windows.Forms.Label delayUnitsLabel;
		private System.Windows.Forms.NumericUpDown animationDelayUpDown;
		private System.Windows.Forms.GroupBox imageFormatGroupBox;
		private System.Windows.Forms.RadioButton bmpRadioButton;
		private System.Windows.Forms.RadioButton pngRadioButton;
		private System.Windows.Forms.RadioButton jpgRadioButton;
		private System.Windows.Forms.GroupBox audioTypeGroupBox;
		private System.Windows.Forms.RadioButton stereoRadioButton;
		private System.Windows.Forms.RadioButton monoRadioButton;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.ComboBox actionComboBox;
		private System.Windows.Forms.Label optimizeQualityLabel;
		private System.Windows.Forms.GroupBox animationModeGroupBox;
		private System.Windows.Forms.RadioButton autoAnimRadioButton;
		private System.Windows.Forms.RadioButton byClickRadioButton;
		private System.Windows.Forms.CheckBox hideNavigationPanelCheckBox;
		private System.Windows.Forms.GroupBox scaleGroupBox;
		private System.Windows.Forms.NumericUpDown scaleYUpDown;
		private System.Windows.Forms.Label scaleXLabel;
		private System.Windows.Forms.Label scaleYLabel;
		private System.Windows.Forms.NumericUpDown scaleXUpDown;
		private System.Windows.Forms.GroupBox additionalGroupBox;
		private System.Windows.Forms.CheckBox zipOutputCheckBox;
		private System.Windows.Forms.CheckBox embedFontCheckBox;
		private System.Windows.Forms.GroupBox audioGroupBox;
		private System.Windows.Forms.CheckBox closeStatusWindowCheckBox;
		private System.Windows.Forms.CheckBox generateXmlCheckBox;
		private System.Windows.Forms.CheckBox convertAudioCheckBox;
		private System.Windows.Forms.ContextMenuStrip helpContextMenu;
		private System.Windows.Forms.ToolStripMenuItem visitWebSiteMenuItem;
		private System.Windows.Forms.ToolStripMenuItem supportMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
		private System.Windows.Forms.Button updateLicenseButton;
		private System.Windows.Forms.Panel registrationResultPanel;
		private System.Windows.Forms.Label registrationStatusLabel;
		/// <summary>
		/// The fields from here down carry state for the current conversion. The click handler sets
		/// the converter and output folder, the worker reads them, and the FormClosed handler fills
		/// the name, path and frame indexes read by GenerateThumbnailsForSwf and GenerateHtml.
		/// </summary>
		private NorvoLix.Converters.FenviTecConverter _converter;
		/// <summary>
		/// A new thread is created for each conversion and handed to the status window along with
		/// the converter.
		/// </summary>
		private System.Threading.Thread _workConverterThread;
		/// <summary>
		/// The output folder as it was when the conversion started, opened after the conversion and
		/// after the slides page is written.
		/// </summary>
		private string _workDirStar;
		/// <summary>
		/// File name with extension, including the time stamp the worker added, for example
		/// "file_14_05_09.swf".
		/// </summary>
		private string _swfFilenName;
		/// <summary>
		/// The output folder at the moment the status window closed; GenerateHtml writes the slides
		/// page there.
		/// </summary>
		private string _workPathToSwf;
		/// <summary>
		/// Frame indexes reported by the converter after the run, passed unchanged into the slides
		/// page.
		/// </summary>
		private int[] _workSlideFrameIndexes;
	}
}
