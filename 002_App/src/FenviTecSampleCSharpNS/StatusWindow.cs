/*
 * Shows the progress of a conversion running on another thread, and lets the user abort it or
 * preview the result. The constructor subscribes to the converter's events. Each event arrives on
 * the conversion thread and is passed to the UI thread through Invoke, where the handler methods
 * update two progress bars, their labels and two log boxes. A one-second timer also marshals to
 * the UI thread to refresh the elapsed-time label. When rendering ends, the timer stops, the abort
 * button becomes Close, preview may be enabled, and the window can close itself.
 */
using System; 
using System.Drawing; 
using System.ComponentModel; 
using System.Windows.Forms; 
using System.Diagnostics; 
using System.IO;
using System.Threading;
using System.Timers;
using NorvoLix.Converters; 
 
namespace FenviTecSampleCSharpNS { 
    /// <summary>Displays the progress of conversion and allows to abort it.</summary> 
    public class StatusWindow : Form { 
        /// <summary>
        /// InitializeComponent never assigns this, so Dispose only disposes it when something else
        /// has set it.
        /// </summary>
        private Container components = null; 
        private Label lShape; 
        private ProgressBar ShapesProgressBar; 
        private Label label4; 
        private Label label3; 
        private Label lSlide; 
        private ProgressBar progressBar1; 
        private RichTextBox richTextBox1; 
        private RichTextBox richTextBox2; 
        private Button stopConvertionButton; 
        private Button PreviewBtn;

        private Label TimeLabel;

        /// <summary>
        /// Time of day when the window was built, cut to whole seconds; it stays zero if the parse
        /// fails.
        /// </summary>
        private TimeSpan StartTimeSpan;
        /// <summary>
        /// Raises Elapsed on a thread-pool thread, not the UI thread. OnConversionDone stops it.
        /// </summary>
        protected System.Timers.Timer timer;



        private FenviTecConverter fenviTecConverter;
        /// <summary>
        /// May be null; the stop button checks for that before aborting.
        /// </summary>
        private Thread conversionThread;
        private bool autocloseWindow;

        /// <summary>Empty Consturctor</summary> 
        public StatusWindow() {
            InitializeComponent();
        }

        /// <summary>Constructor for the window with progress status</summary> 
        /// <param name="fenviTecConverter">fenviTecConverter instance</param> 
        /// <param name="convertionThread">thread in which the convert method of an fenviTecConverter object should be running</param> 
        /// <param name="closeFlag">Set to true to close the status window automatically after rendering is done</param> 
        public StatusWindow(FenviTecConverter fenviTecConverter, Thread convertionThread, bool closeFlag) {
            InitializeComponent();

            try {
                // Formatting as HH:mm:ss and parsing back drops the date and the fractions of a
                // second, so the elapsed time shown later is in whole seconds.
                string nowstr = DateTime.Now.ToString("HH:mm:ss");
                StartTimeSpan = TimeSpan.Parse(nowstr);
            }
            catch (Exception) { }
            // The timer starts before the converter events are wired, so the clock runs from
            // construction, not from the first render event.
            timer = new System.Timers.Timer(1000);
            timer.AutoReset = true;
            timer.Elapsed += new ElapsedEventHandler(this.OnTimedEvent);
            timer.Enabled = true;

            this.fenviTecConverter = fenviTecConverter;
            this.conversionThread = convertionThread;
            this.autocloseWindow = closeFlag;

            richTextBox1.AppendText("Initializing...\r\n");

            // Every handler below runs on the thread that raises the event, normally the
            // conversion thread, and must marshal before touching controls.
            fenviTecConverter.SlideTransitionRender += new FenviTecConverter.SlideTransitionHandler(this.OnTransitionRender);
            fenviTecConverter.SlideRender += new FenviTecConverter.SlideRenderHandler(this.OnSlideRender);
            fenviTecConverter.ShapeRender += new FenviTecConverter.ShapeRenderHandler(this.OnShapeRender);
            fenviTecConverter.ShapeEffectRender += new FenviTecConverter.ShapeEffectRenderHandler(this.OnShapeEffectRender);
            fenviTecConverter.TextRender += new FenviTecConverter.TextRenderHandler(this.OnTextRender);
            fenviTecConverter.RenderDone += new FenviTecConverter.RenderDoneHandler(this.OnRenderDone);
            fenviTecConverter.SlidesPreparationDone += new FenviTecConverter.SlidesPreparationDoneHandler(this.OnSlidesPreparationDone);
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            string elapsed = DateTime.Now.Subtract(StartTimeSpan).ToString();
            TimeLabel.Text = elapsed.Remove(elapsed.LastIndexOf('.')) + " sec";
        }

        /// <summary>
        /// Elapsed time is now minus the start, both as times of day. For example, a start at
        /// 10:15:30 and a tick at 10:17:05 give "00:01:35 sec".
        /// </summary>
        private void OnTimedEvent(object source, ElapsedEventArgs e)
        {
            TimeSpan nowSpan = TimeSpan.Parse(DateTime.Now.ToString("HH:mm:ss"));
            // Invoke is needed because Elapsed runs on a pool thread. It also blocks that thread
            // until the label is updated.
            TimeLabel.Invoke(new Action(() =>
                {
                    TimeLabel.Text = nowSpan.Subtract(StartTimeSpan).ToString() + " sec";
                }
             ));
        }

        #region Delegates and Delegate Handlers 
        private delegate void SlideProgressHandler(int currentSlide, int numberOfSlides); 
        /// <summary>
        /// Events raised before the window handle exists are silently dropped. Invoke is
        /// synchronous, so the converter waits until the UI has applied each update.
        /// </summary>
        internal void OnSlideRender(int currentSlide, int numberOfSlides) { 
            if (this.IsHandleCreated) { 
                this.Invoke( 
                        new SlideProgressHandler(this.OnSlideProgress), 
                        new object[] {currentSlide, numberOfSlides} 
                    ); 
            } 
        } 
        private delegate void ConversionDoneHandler(); 
        /// <summary>
        /// Forwards the end of rendering to OnConversionDone on the UI thread.
        /// </summary>
        internal void OnRenderDone() { 
            if (this.IsHandleCreated) { 
                this.Invoke( 
                        new ConversionDoneHandler(this.OnConversionDone) 
                    ); 
            } 
        } 
        private delegate void ShapeHandler(int currentShape, int numberOfShapes, string direction); 
        private void OnShapeRender(int currentShape, int numberOfShapes, string direction) { 
            if (this.IsHandleCreated) { 
                this.Invoke( 
                        new ShapeHandler(this.OnShapeProgress), 
                        new object[] { currentShape, numberOfShapes, direction } 
                    ); 
            } 
        } 
        private delegate void TextHandler(string text); 
        private delegate void ShapeEffectHandler(string text); 
        private delegate void LogLineHandler(string text); 
        private void OnTextRender(string text) { 
            if (this.IsHandleCreated) { 
                this.Invoke( 
                        new TextHandler(this.shTextRenderer), 
                        new object[] { text } 
                    ); 
            } 
        } 
        private void OnShapeEffectRender(string text) { 
            if (this.IsHandleCreated) { 
                this.Invoke( 
                        new ShapeEffectHandler(this.OnShowProgress2), 
                        new object[] { text } 
                    ); 
            } 
        } 
        private void OnTransitionRender(string text) { 
            if (this.IsHandleCreated) { 
                this.Invoke( 
                        new LogLineHandler(this.OnShowProgress1), 
                        new object[] { text } 
                    ); 
            } 
        }

        /// <summary>
        /// Like the other handlers, this one calls Invoke only after checking IsHandleCreated.
        /// </summary>
        private void OnSlidesPreparationDone()
        {
            if (this.IsHandleCreated) {
                // Reuses the converter's own parameterless delegate type to carry
                // OnSlidesPreparationDone2 to the UI thread.
                this.Invoke(new FenviTecConverter.SlidesPreparationDoneHandler(this.OnSlidesPreparationDone2)
                    );
            }
        }
         
         
        #endregion 
         
        #region Handler methods 
        private void OnSlidesPreparationDone2()
        {
            // The caption alone reports this phase; the bars and logs are left as they are.
            this.Text = "Saving the Flash file...";
        }

        private void OnSlideProgress(int currentSlide, int numberOfSlides) { 
            // Percent of slides done. For example, slide 3 of 12 gives 3*100/12 = 25. Multiplying
            // before dividing keeps integer precision.
            progressBar1.Value = currentSlide*100/ numberOfSlides; 
            lSlide.Text = currentSlide.ToString() + " of " + numberOfSlides.ToString(); 
            richTextBox1.AppendText("\r\nSlide # " + currentSlide.ToString()+"\r\n"); 
        } 
        private void OnConversionDone() { 
            // From here on the same button closes the window instead of aborting.
            this.stopConvertionButton.Text = "Close";
            this.Text = "Converting successfully done!";
            // Stopping the timer first keeps TimeLabel from being overwritten after the "Used
            // time:" prefix is added.
            timer.Stop();
            TimeLabel.Text = "Used time: " + TimeLabel.Text;
            // Preview is offered only when the converter writes one combined file, the one
            // GenerateSwfPath points to.
            if (!fenviTecConverter.SeparateSlides)
            {
                PreviewBtn.Enabled = true;
            }
            if (autocloseWindow)
            {
                Close();
            }
        }


        private void OnShapeProgress(int currentShape, int numberOfShapes, string direction) { 
            // Same integer percentage as the slide bar. For example, shape 2 of 8 gives 25.
            ShapesProgressBar.Value = currentShape*100/ numberOfShapes; 
            lShape.Text = currentShape.ToString() + " of " + numberOfShapes.ToString(); 
            richTextBox1.AppendText("Shape # " + currentShape.ToString() + ": " + direction + "\r\n"); 
        }

        private void shTextRenderer(string text) { 
            richTextBox2.AppendText("Text # " + text + "\r\n"); 
        } 
        private void OnShowProgress2(string direction) { 
            richTextBox1.AppendText(direction + "\r\n"); 
        } 
        /// <summary>
        /// Transition and shape-effect messages both end up in the same log box as slide and shape
        /// lines.
        /// </summary>
        private void OnShowProgress1(string direction) { 
            richTextBox1.AppendText(direction + "\r\n"); 
        } 
         
         
        /// <summary>
        /// This button is also the form's CancelButton and has DialogResult Cancel. When the form
        /// is shown with ShowDialog, clicking it closes the form even if autocloseWindow is false.
        /// Any exception from Abort or Close is swallowed.
        /// </summary>
        private void stopButton_Click(object sender, EventArgs e) { 
            try { 
                if (conversionThread != null) { 
                    conversionThread.Abort(); 
                } 
                if (autocloseWindow) { 
                    Close(); 
                } 
            } 
            catch { } 
        } 
        private void PreviewBtn_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing file is silently ignored. Process.Start opens the file through its
                // shell association, and any failure from it leads to the message below.
                string path = GenerateSwfPath();
                if (File.Exists(path))
                {
                    Process.Start(path);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Your defaul browser doesn't associated with .swf file format!!", "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private string GenerateSwfPath()
        {
            // The output path is rebuilt from the converter's current settings each time, so it
            // follows any later changes to them.
            string result = Path.Combine(fenviTecConverter.OutputDirectory, fenviTecConverter.FileToWriteTo);
            return result;
        }
        #endregion 
 
         
        #region from designer 
        /// <summary> 
        /// Clean up any resources being used. 
        /// </summary> 
        protected override void Dispose(bool disposing) { 
            // Child controls are released by base.Dispose; only the optional components container
            // is handled here.
            if (disposing && components != null) { 
                components.Dispose(); 
            } 
            base.Dispose(disposing); 
        } 
 
        /// <summary>Initializes the components of the window</summary> 
        private void InitializeComponent()
        {
            this.lShape = new System.Windows.Forms.Label();
            this.ShapesProgressBar = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lSlide = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.richTextBox2 = new System.Windows.Forms.RichTextBox();
            this.stopConvertionButton = new System.Windows.Forms.Button();
            this.PreviewBtn = new System.Windows.Forms.Button();
            this.TimeLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lShape
            // 
            this.lShape.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lShape.AutoSize = true;
            this.lShape.Location = new System.Drawing.Point(214, 49);
            this.lShape.MinimumSize = new System.Drawing.Size(80, 0);
            this.lShape.Name = "lShape";
            this.lShape.Size = new System.Drawing.Size(80, 13);
            this.lShape.TabIndex = 21;
            this.lShape.Text = "0 of ...";
            this.lShape.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ShapesProgressBar
            // 
            this.ShapesProgressBar.Location = new System.Drawing.Point(12, 65);
            this.ShapesProgressBar.Name = "ShapesProgressBar";
            this.ShapesProgressBar.Size = new System.Drawing.Size(283, 23);
            this.ShapesProgressBar.TabIndex = 20;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(99, 13);
            this.label4.TabIndex = 19;
            this.label4.Text = "Completed Shapes:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Completed Slides:";
            // 
            // lSlide
            // 
            this.lSlide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lSlide.AutoSize = true;
            this.lSlide.Location = new System.Drawing.Point(214, 9);
            this.lSlide.MinimumSize = new System.Drawing.Size(80, 0);
            this.lSlide.Name = "lSlide";
            this.lSlide.Size = new System.Drawing.Size(80, 13);
            this.lSlide.TabIndex = 17;
            this.lSlide.Text = "0 of ...";
            this.lSlide.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(12, 24);
            this.progressBar1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(283, 23);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 16;
            // 
            // richTextBox1
            // 
            this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox1.AutoWordSelection = true;
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox1.Location = new System.Drawing.Point(12, 148);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.Size = new System.Drawing.Size(282, 97);
            this.richTextBox1.TabIndex = 22;
            this.richTextBox1.Text = "";
            // 
            // richTextBox2
            // 
            this.richTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBox2.AutoWordSelection = true;
            this.richTextBox2.BackColor = System.Drawing.SystemColors.Window;
            this.richTextBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.richTextBox2.Location = new System.Drawing.Point(12, 251);
            this.richTextBox2.Name = "richTextBox2";
            this.richTextBox2.ReadOnly = true;
            this.richTextBox2.Size = new System.Drawing.Size(282, 135);
            this.richTextBox2.TabIndex = 23;
            this.richTextBox2.Text = "";
            // 
            // stopConvertionButton
            // 
            this.stopConvertionButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stopConvertionButton.Location = new System.Drawing.Point(156, 119);
            this.stopConvertionButton.Name = "stopConvertionButton";
            this.stopConvertionButton.Size = new System.Drawing.Size(139, 23);
            this.stopConvertionButton.TabIndex = 72;
            this.stopConvertionButton.Text = "Abort Convertion";
            this.stopConvertionButton.UseVisualStyleBackColor = true;
            this.stopConvertionButton.Click += new System.EventHandler(this.stopButton_Click);
            // 
            // PreviewBtn
            // 
            this.PreviewBtn.Enabled = false;
            this.PreviewBtn.Location = new System.Drawing.Point(12, 119);
            this.PreviewBtn.Name = "PreviewBtn";
            this.PreviewBtn.Size = new System.Drawing.Size(140, 23);
            this.PreviewBtn.TabIndex = 73;
            this.PreviewBtn.Text = "Preview in default browser";
            this.PreviewBtn.UseVisualStyleBackColor = true;
            this.PreviewBtn.Click += new System.EventHandler(this.PreviewBtn_Click);
            // 
            // TimeLabel
            // 
            this.TimeLabel.AutoSize = true;
            this.TimeLabel.Location = new System.Drawing.Point(95, 91);
            this.TimeLabel.MinimumSize = new System.Drawing.Size(200, 0);
            this.TimeLabel.Name = "TimeLabel";
            this.TimeLabel.Size = new System.Drawing.Size(200, 13);
            this.TimeLabel.TabIndex = 74;
            this.TimeLabel.Text = "00:00:00";
            this.TimeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // StatusWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stopConvertionButton;
            this.ClientSize = new System.Drawing.Size(307, 398);
            this.Controls.Add(this.TimeLabel);
            this.Controls.Add(this.PreviewBtn);
            this.Controls.Add(this.stopConvertionButton);
            this.Controls.Add(this.richTextBox2);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.lShape);
            this.Controls.Add(this.ShapesProgressBar);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lSlide);
            this.Controls.Add(this.progressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StatusWindow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preparing slides...";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion 
    } 
} 
