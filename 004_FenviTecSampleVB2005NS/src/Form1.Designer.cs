namespace FenviTecSampleVB2005NS
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class Form1 : global::System.Windows.Forms.Form
    {
        private global::System.ComponentModel.IContainer components;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public Form1()
        {
            this.InitializeComponent();
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
                components.Dispose();
            base.Dispose(disposing);
        }
        // Form overrides dispose to clean up the component list.


        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.swfTabPage = new global::System.Windows.Forms.TabPage();
            this.PreviewGroupBox = new global::System.Windows.Forms.GroupBox();
            this.Button4 = new global::System.Windows.Forms.Button();
            this.Button3 = new global::System.Windows.Forms.Button();
            this.Button1 = new global::System.Windows.Forms.Button();
            this.swfFileNameTextBox = new global::System.Windows.Forms.TextBox();
            this.swfFileNameLabel = new global::System.Windows.Forms.Label();
            this.convertSwfButton = new global::System.Windows.Forms.Button();
            this.slidesNameTextBox = new global::System.Windows.Forms.TextBox();
            this.indexHtmlTextBox = new global::System.Windows.Forms.TextBox();
            this.label2 = new global::System.Windows.Forms.Label();
            this.linkLabel2 = new global::System.Windows.Forms.LinkLabel();
            this.linkLabel1 = new global::System.Windows.Forms.LinkLabel();
            this.tabControl1 = new global::System.Windows.Forms.TabControl();
            this.htmlTabPage = new global::System.Windows.Forms.TabPage();
            this.formatsComboBox = new global::System.Windows.Forms.ComboBox();
            this.button2 = new global::System.Windows.Forms.Button();
            this.label3 = new global::System.Windows.Forms.Label();
            this.ImageFormatLabel = new global::System.Windows.Forms.Label();
            this.openSaveSwfFolderDialog = new global::System.Windows.Forms.FolderBrowserDialog();
            this.label1 = new global::System.Windows.Forms.Label();
            this.selectPptButton = new global::System.Windows.Forms.Button();
            this.fileNameLabel = new global::System.Windows.Forms.Label();
            this.pptOpenFilePathTextBox = new global::System.Windows.Forms.TextBox();
            this.openPptFileDialog = new global::System.Windows.Forms.OpenFileDialog();
            this.swfSaveFilePathTextBox = new global::System.Windows.Forms.TextBox();
            this.selectSaveSwfFolderButton = new global::System.Windows.Forms.Button();
            this.swfTabPage.SuspendLayout();
            this.PreviewGroupBox.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.htmlTabPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // swfTabPage
            // 
            this.swfTabPage.Controls.Add(this.PreviewGroupBox);
            this.swfTabPage.Controls.Add(this.swfFileNameTextBox);
            this.swfTabPage.Controls.Add(this.swfFileNameLabel);
            this.swfTabPage.Controls.Add(this.convertSwfButton);
            this.swfTabPage.Location = new global::System.Drawing.Point(4, 22);
            this.swfTabPage.Name = "swfTabPage";
            this.swfTabPage.Padding = new global::System.Windows.Forms.Padding(3);
            this.swfTabPage.Size = new global::System.Drawing.Size(411, 165);
            this.swfTabPage.TabIndex = 0;
            this.swfTabPage.Text = "SWF";
            this.swfTabPage.UseVisualStyleBackColor = true;
            // 
            // PreviewGroupBox
            // 
            this.PreviewGroupBox.Controls.Add(this.Button4);
            this.PreviewGroupBox.Controls.Add(this.Button3);
            this.PreviewGroupBox.Controls.Add(this.Button1);
            this.PreviewGroupBox.Location = new global::System.Drawing.Point(8, 49);
            this.PreviewGroupBox.Name = "PreviewGroupBox";
            this.PreviewGroupBox.Size = new global::System.Drawing.Size(397, 53);
            this.PreviewGroupBox.TabIndex = 6;
            this.PreviewGroupBox.TabStop = false;
            this.PreviewGroupBox.Text = "Preview";
            // 
            // Button4
            // 
            this.Button4.Location = new global::System.Drawing.Point(284, 19);
            this.Button4.Name = "Button4";
            this.Button4.Size = new global::System.Drawing.Size(107, 23);
            this.Button4.TabIndex = 0;
            this.Button4.Text = "Internet Explorer";
            this.Button4.UseVisualStyleBackColor = true;
            // 
            // Button3
            // 
            this.Button3.Location = new global::System.Drawing.Point(145, 19);
            this.Button3.Name = "Button3";
            this.Button3.Size = new global::System.Drawing.Size(107, 23);
            this.Button3.TabIndex = 0;
            this.Button3.Text = "Default browser";
            this.Button3.UseVisualStyleBackColor = true;
            // 
            // Button1
            // 
            this.Button1.Location = new global::System.Drawing.Point(7, 19);
            this.Button1.Name = "Button1";
            this.Button1.Size = new global::System.Drawing.Size(106, 23);
            this.Button1.TabIndex = 0;
            this.Button1.Text = "Default handler";
            this.Button1.UseVisualStyleBackColor = true;
            // 
            // swfFileNameTextBox
            // 
            this.swfFileNameTextBox.Location = new global::System.Drawing.Point(115, 23);
            this.swfFileNameTextBox.Name = "swfFileNameTextBox";
            this.swfFileNameTextBox.Size = new global::System.Drawing.Size(189, 20);
            this.swfFileNameTextBox.TabIndex = 5;
            this.swfFileNameTextBox.Text = "file.swf";
            // 
            // swfFileNameLabel
            // 
            this.swfFileNameLabel.AutoSize = true;
            this.swfFileNameLabel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.0f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)204));
            this.swfFileNameLabel.Location = new global::System.Drawing.Point(6, 23);
            this.swfFileNameLabel.Name = "swfFileNameLabel";
            this.swfFileNameLabel.Size = new global::System.Drawing.Size(98, 15);
            this.swfFileNameLabel.TabIndex = 4;
            this.swfFileNameLabel.Text = "Swf file name:";
            // 
            // convertSwfButton
            // 
            this.convertSwfButton.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
            this.convertSwfButton.Location = new global::System.Drawing.Point(293, 142);
            this.convertSwfButton.Name = "convertSwfButton";
            this.convertSwfButton.Size = new global::System.Drawing.Size(118, 23);
            this.convertSwfButton.TabIndex = 1;
            this.convertSwfButton.Text = "Convert";
            this.convertSwfButton.UseVisualStyleBackColor = true;
            // 
            // slidesNameTextBox
            // 
            this.slidesNameTextBox.Location = new global::System.Drawing.Point(124, 107);
            this.slidesNameTextBox.Name = "slidesNameTextBox";
            this.slidesNameTextBox.Size = new global::System.Drawing.Size(119, 20);
            this.slidesNameTextBox.TabIndex = 10;
            this.slidesNameTextBox.Text = "Slides.html";
            // 
            // indexHtmlTextBox
            // 
            this.indexHtmlTextBox.Location = new global::System.Drawing.Point(124, 64);
            this.indexHtmlTextBox.Name = "indexHtmlTextBox";
            this.indexHtmlTextBox.Size = new global::System.Drawing.Size(119, 20);
            this.indexHtmlTextBox.TabIndex = 6;
            this.indexHtmlTextBox.Text = "index.html";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.0f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)204));
            this.label2.Location = new global::System.Drawing.Point(6, 107);
            this.label2.Name = "label2";
            this.label2.Size = new global::System.Drawing.Size(91, 15);
            this.label2.TabIndex = 9;
            this.label2.Text = "Slides name:";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new global::System.Drawing.Point(389, 282);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new global::System.Drawing.Size(29, 13);
            this.linkLabel2.TabIndex = 18;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Help";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new global::System.Drawing.Point(4, 282);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new global::System.Drawing.Size(147, 13);
            this.linkLabel1.TabIndex = 17;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.vendor.example";
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.swfTabPage);
            this.tabControl1.Controls.Add(this.htmlTabPage);
            this.tabControl1.Location = new global::System.Drawing.Point(3, 88);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new global::System.Drawing.Size(419, 191);
            this.tabControl1.TabIndex = 13;
            // 
            // htmlTabPage
            // 
            this.htmlTabPage.Controls.Add(this.formatsComboBox);
            this.htmlTabPage.Controls.Add(this.slidesNameTextBox);
            this.htmlTabPage.Controls.Add(this.indexHtmlTextBox);
            this.htmlTabPage.Controls.Add(this.label2);
            this.htmlTabPage.Controls.Add(this.button2);
            this.htmlTabPage.Controls.Add(this.label3);
            this.htmlTabPage.Controls.Add(this.ImageFormatLabel);
            this.htmlTabPage.Location = new global::System.Drawing.Point(4, 22);
            this.htmlTabPage.Name = "htmlTabPage";
            this.htmlTabPage.Padding = new global::System.Windows.Forms.Padding(3);
            this.htmlTabPage.Size = new global::System.Drawing.Size(411, 165);
            this.htmlTabPage.TabIndex = 1;
            this.htmlTabPage.Text = "Html";
            this.htmlTabPage.UseVisualStyleBackColor = true;
            // 
            // formatsComboBox
            // 
            this.formatsComboBox.FormattingEnabled = true;
            this.formatsComboBox.Items.AddRange(new object[] {
        "JPG",
        "BMP",
        "GIF"});
            this.formatsComboBox.Location = new global::System.Drawing.Point(124, 17);
            this.formatsComboBox.Name = "formatsComboBox";
            this.formatsComboBox.Size = new global::System.Drawing.Size(59, 21);
            this.formatsComboBox.TabIndex = 11;
            // 
            // button2
            // 
            this.button2.Anchor = (global::System.Windows.Forms.AnchorStyles)(global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Right);
            this.button2.Location = new global::System.Drawing.Point(294, 142);
            this.button2.Name = "button2";
            this.button2.Size = new global::System.Drawing.Size(117, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Convert";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.0f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)204));
            this.label3.Location = new global::System.Drawing.Point(6, 65);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(65, 15);
            this.label3.TabIndex = 5;
            this.label3.Text = "Start file:";
            // 
            // ImageFormatLabel
            // 
            this.ImageFormatLabel.AutoSize = true;
            this.ImageFormatLabel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.0f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)204));
            this.ImageFormatLabel.Location = new global::System.Drawing.Point(6, 23);
            this.ImageFormatLabel.Name = "ImageFormatLabel";
            this.ImageFormatLabel.Size = new global::System.Drawing.Size(96, 15);
            this.ImageFormatLabel.TabIndex = 3;
            this.ImageFormatLabel.Text = "Image format:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.0f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)204));
            this.label1.Location = new global::System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new global::System.Drawing.Size(116, 15);
            this.label1.TabIndex = 14;
            this.label1.Text = "Convert to folder:";
            // 
            // selectPptButton
            // 
            this.selectPptButton.Location = new global::System.Drawing.Point(382, 5);
            this.selectPptButton.Name = "selectPptButton";
            this.selectPptButton.Size = new global::System.Drawing.Size(40, 23);
            this.selectPptButton.TabIndex = 12;
            this.selectPptButton.Text = "...";
            this.selectPptButton.UseVisualStyleBackColor = true;
            // 
            // fileNameLabel
            // 
            this.fileNameLabel.AutoSize = true;
            this.fileNameLabel.Font = new global::System.Drawing.Font("Microsoft Sans Serif", 9.0f, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)204));
            this.fileNameLabel.Location = new global::System.Drawing.Point(12, 9);
            this.fileNameLabel.Name = "fileNameLabel";
            this.fileNameLabel.Size = new global::System.Drawing.Size(158, 15);
            this.fileNameLabel.TabIndex = 10;
            this.fileNameLabel.Text = "Presentation to convert:";
            // 
            // pptOpenFilePathTextBox
            // 
            this.pptOpenFilePathTextBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.pptOpenFilePathTextBox.Location = new global::System.Drawing.Point(177, 8);
            this.pptOpenFilePathTextBox.Name = "pptOpenFilePathTextBox";
            this.pptOpenFilePathTextBox.Size = new global::System.Drawing.Size(199, 20);
            this.pptOpenFilePathTextBox.TabIndex = 11;
            // 
            // openPptFileDialog
            // 
            this.openPptFileDialog.Filter = "PowerPoint Files(*.ppt; *.pptx;)|*.ppt; *.pptx;";
            this.openPptFileDialog.InitialDirectory = "c:\\apps\\fenvitec\\ppts";
            this.openPptFileDialog.RestoreDirectory = true;
            this.openPptFileDialog.Title = "Pick a PowerPoint file";
            // 
            // swfSaveFilePathTextBox
            // 
            this.swfSaveFilePathTextBox.BackColor = global::System.Drawing.SystemColors.Window;
            this.swfSaveFilePathTextBox.Location = new global::System.Drawing.Point(177, 38);
            this.swfSaveFilePathTextBox.Name = "swfSaveFilePathTextBox";
            this.swfSaveFilePathTextBox.Size = new global::System.Drawing.Size(199, 20);
            this.swfSaveFilePathTextBox.TabIndex = 15;
            // 
            // selectSaveSwfFolderButton
            // 
            this.selectSaveSwfFolderButton.Location = new global::System.Drawing.Point(383, 36);
            this.selectSaveSwfFolderButton.Name = "selectSaveSwfFolderButton";
            this.selectSaveSwfFolderButton.Size = new global::System.Drawing.Size(39, 23);
            this.selectSaveSwfFolderButton.TabIndex = 16;
            this.selectSaveSwfFolderButton.Text = "...";
            this.selectSaveSwfFolderButton.UseVisualStyleBackColor = true;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6.0f, 13.0f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(433, 304);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.selectPptButton);
            this.Controls.Add(this.fileNameLabel);
            this.Controls.Add(this.pptOpenFilePathTextBox);
            this.Controls.Add(this.swfSaveFilePathTextBox);
            this.Controls.Add(this.selectSaveSwfFolderButton);
            this.MaximumSize = new global::System.Drawing.Size(441, 338);
            this.MinimumSize = new global::System.Drawing.Size(441, 338);
            this.Name = "Form1";
            this.Text = "NorvoLix - Sample Convertor";
            this.swfTabPage.ResumeLayout(false);
            this.swfTabPage.PerformLayout();
            this.PreviewGroupBox.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.htmlTabPage.ResumeLayout(false);
            this.htmlTabPage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        internal virtual global::System.Windows.Forms.ComboBox formatsComboBox { get; set; }
        internal virtual global::System.Windows.Forms.GroupBox PreviewGroupBox { get; set; }

        private global::System.Windows.Forms.Button _Button4;

        internal virtual global::System.Windows.Forms.Button Button4
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button4;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = Button4_Click;
                if (_Button4 is object)
                {
                    _Button4.Click -= eventHandler;
                }

                _Button4 = value;
                if (_Button4 is object)
                {
                    _Button4.Click += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.Button _Button3;

        internal virtual global::System.Windows.Forms.Button Button3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button3;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = Button3_Click;
                if (_Button3 is object)
                {
                    _Button3.Click -= eventHandler;
                }

                _Button3 = value;
                if (_Button3 is object)
                {
                    _Button3.Click += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.Button _Button1;

        internal virtual global::System.Windows.Forms.Button Button1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _Button1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = Button1_Click;
                if (_Button1 is object)
                {
                    _Button1.Click -= eventHandler;
                }

                _Button1 = value;
                if (_Button1 is object)
                {
                    _Button1.Click += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.TabPage _swfTabPage;

        private global::System.Windows.Forms.TabPage swfTabPage
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _swfTabPage;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _swfTabPage = value;
            }
        }

        private global::System.Windows.Forms.TextBox _swfFileNameTextBox;

        private global::System.Windows.Forms.TextBox swfFileNameTextBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _swfFileNameTextBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _swfFileNameTextBox = value;
            }
        }

        private global::System.Windows.Forms.Label _swfFileNameLabel;

        private global::System.Windows.Forms.Label swfFileNameLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _swfFileNameLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _swfFileNameLabel = value;
            }
        }

        private global::System.Windows.Forms.Button _convertSwfButton;

        private global::System.Windows.Forms.Button convertSwfButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _convertSwfButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = convertSwfButton_Click;
                if (_convertSwfButton is object)
                {
                    _convertSwfButton.Click -= eventHandler;
                }

                _convertSwfButton = value;
                if (_convertSwfButton is object)
                {
                    _convertSwfButton.Click += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.TextBox _slidesNameTextBox;

        private global::System.Windows.Forms.TextBox slidesNameTextBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _slidesNameTextBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _slidesNameTextBox = value;
            }
        }

        private global::System.Windows.Forms.TextBox _indexHtmlTextBox;

        private global::System.Windows.Forms.TextBox indexHtmlTextBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _indexHtmlTextBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _indexHtmlTextBox = value;
            }
        }

        private global::System.Windows.Forms.Label _label2;

        private global::System.Windows.Forms.Label label2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _label2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _label2 = value;
            }
        }

        private global::System.Windows.Forms.LinkLabel _linkLabel2;

        private global::System.Windows.Forms.LinkLabel linkLabel2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _linkLabel2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.Windows.Forms.LinkLabelLinkClickedEventHandler eventHandler = linkLabel2_LinkClicked;
                if (_linkLabel2 is object)
                {
                    _linkLabel2.LinkClicked -= eventHandler;
                }

                _linkLabel2 = value;
                if (_linkLabel2 is object)
                {
                    _linkLabel2.LinkClicked += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.LinkLabel _linkLabel1;

        private global::System.Windows.Forms.LinkLabel linkLabel1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _linkLabel1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.Windows.Forms.LinkLabelLinkClickedEventHandler eventHandler = linkLabel1_LinkClicked;
                if (_linkLabel1 is object)
                {
                    _linkLabel1.LinkClicked -= eventHandler;
                }

                _linkLabel1 = value;
                if (_linkLabel1 is object)
                {
                    _linkLabel1.LinkClicked += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.TabControl _tabControl1;

        private global::System.Windows.Forms.TabControl tabControl1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _tabControl1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.Windows.Forms.TabControlEventHandler eventHandler = tabControl1_Selected;
                if (_tabControl1 is object)
                {
                    _tabControl1.Selected -= eventHandler;
                }

                _tabControl1 = value;
                if (_tabControl1 is object)
                {
                    _tabControl1.Selected += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.TabPage _htmlTabPage;

        private global::System.Windows.Forms.TabPage htmlTabPage
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _htmlTabPage;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _htmlTabPage = value;
            }
        }

        private global::System.Windows.Forms.Button _button2;

        private global::System.Windows.Forms.Button button2
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _button2;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = button2_Click;
                if (_button2 is object)
                {
                    _button2.Click -= eventHandler;
                }

                _button2 = value;
                if (_button2 is object)
                {
                    _button2.Click += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.Label _label3;

        private global::System.Windows.Forms.Label label3
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _label3;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _label3 = value;
            }
        }

        private global::System.Windows.Forms.Label _ImageFormatLabel;

        private global::System.Windows.Forms.Label ImageFormatLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _ImageFormatLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _ImageFormatLabel = value;
            }
        }

        private global::System.Windows.Forms.FolderBrowserDialog _openSaveSwfFolderDialog;

        private global::System.Windows.Forms.FolderBrowserDialog openSaveSwfFolderDialog
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _openSaveSwfFolderDialog;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _openSaveSwfFolderDialog = value;
            }
        }

        private global::System.Windows.Forms.Label _label1;

        private global::System.Windows.Forms.Label label1
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _label1;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _label1 = value;
            }
        }

        private global::System.Windows.Forms.Button _selectPptButton;

        private global::System.Windows.Forms.Button selectPptButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _selectPptButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = selectPptButton_Click;
                if (_selectPptButton is object)
                {
                    _selectPptButton.Click -= eventHandler;
                }

                _selectPptButton = value;
                if (_selectPptButton is object)
                {
                    _selectPptButton.Click += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.Label _fileNameLabel;

        private global::System.Windows.Forms.Label fileNameLabel
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _fileNameLabel;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _fileNameLabel = value;
            }
        }

        private global::System.Windows.Forms.TextBox _pptOpenFilePathTextBox;

        private global::System.Windows.Forms.TextBox pptOpenFilePathTextBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _pptOpenFilePathTextBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = pptOpenFilePathTextBox_TextChanged;
                if (_pptOpenFilePathTextBox is object)
                {
                    _pptOpenFilePathTextBox.TextChanged -= eventHandler;
                }

                _pptOpenFilePathTextBox = value;
                if (_pptOpenFilePathTextBox is object)
                {
                    _pptOpenFilePathTextBox.TextChanged += eventHandler;
                }
            }
        }

        private global::System.Windows.Forms.OpenFileDialog _openPptFileDialog;

        private global::System.Windows.Forms.OpenFileDialog openPptFileDialog
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _openPptFileDialog;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _openPptFileDialog = value;
            }
        }

        private global::System.Windows.Forms.TextBox _swfSaveFilePathTextBox;

        private global::System.Windows.Forms.TextBox swfSaveFilePathTextBox
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _swfSaveFilePathTextBox;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _swfSaveFilePathTextBox = value;
            }
        }

        private global::System.Windows.Forms.Button _selectSaveSwfFolderButton;

        private global::System.Windows.Forms.Button selectSaveSwfFolderButton
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _selectSaveSwfFolderButton;
            }

            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler eventHandler = selectSaveSwfFolderButton_Click;
                if (_selectSaveSwfFolderButton is object)
                {
                    _selectSaveSwfFolderButton.Click -= eventHandler;
                }

                _selectSaveSwfFolderButton = value;
                if (_selectSaveSwfFolderButton is object)
                {
                    _selectSaveSwfFolderButton.Click += eventHandler;
                }
            }
        }
    }
}
