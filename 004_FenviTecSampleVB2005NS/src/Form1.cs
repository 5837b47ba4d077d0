/*
 * Handles the events of a form that converts a PowerPoint presentation either to a .swf file or to
 * HTML pages with slide images, using converter classes from NorvoLix.Converters. Picking a
 * presentation fills in the .swf name and a default output folder. These text boxes are the only
 * state the handlers share: the Convert buttons read them when clicked, and the preview buttons
 * rebuild the output path from the same two boxes. File names are checked before any folder is
 * created or any converter is built, and conversion errors are caught and shown in a warning box.
 */
using System;
using System.IO;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using NorvoLix.Converters;

namespace FenviTecSampleVB2005NS
{
    public partial class Form1
    {
        /// <summary>
        /// Returns true when the text after the last dot is "swf" in any letter case; for example
        /// "file.SWF" splits to ["file","SWF"] and passes, while an empty name splits to [""] and
        /// fails.
        /// </summary>
        public bool checkFileName(string fileName)
        {
            // With no dot at all, the whole name is the last piece, so a bare "swf" also passes.
            string[] parsedFileName = fileName.Split('.');
            if (Operators.CompareString(parsedFileName[parsedFileName.Length - 1].ToLower(), "swf", false) == 0)
            {
                // Correct filename
                return true;
            }
            else
            {
                // Incorrect
                return false;
            }
        }

        /// <summary>
        /// Accepts only names with exactly one dot whose extension is "html" in any case:
        /// "index.HTML" passes, "index.htm" and "my.index.html" (three pieces) fail, and ".html"
        /// passes with an empty first piece.
        /// </summary>
        public bool correctIndexFileName(string indexFileName)
        {
            string[] parsedFileName = indexFileName.Split('.');
            if (parsedFileName.Length != 2)
            {
                return false;
            }
            else
            {
                if (Operators.CompareString(parsedFileName[1].ToLower(), "html", false) != 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }

            }
        }

        // Controls

        // OpenOpenPowerPointFileDilaog

        private void selectPptButton_Click(object sender, EventArgs e)
        {
            // Falls back to the working directory when the designer's initial folder does not
            // exist on this machine, so the dialog does not open at an unusable location.
            if (!System.IO.Directory.Exists(openPptFileDialog.InitialDirectory))
                // If isn't exist then set initial directory as current directory
                openPptFileDialog.InitialDirectory = System.IO.Directory.GetCurrentDirectory();

            // Show open file dialog and check if any file was selected
            if (openPptFileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                pptOpenFilePathTextBox.Text = openPptFileDialog.FileName; // put absolute path to textbox if file was selected
        }


        // OpenPowerPointFileDilaog

        // OpenSaveSwfFolderDilaog

        private void selectSaveSwfFolderButton_Click(object sender, EventArgs e)
        {
            // Show open folder dialog and check if any folder was selected
            if (openSaveSwfFolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                swfSaveFilePathTextBox.Text = openSaveSwfFolderDialog.SelectedPath;
        }
        // OpenSaveSwfFolderDilaog

        // convertSwfButton

        private void convertSwfButton_Click(object sender, EventArgs e)
        {
            // Only an existing presentation file gets past this point; otherwise the user is told
            // to pick one.
            if (File.Exists(pptOpenFilePathTextBox.Text))
            {
                FenviTecConverter PPtOpenSfw;
                // If file exist
                // Check if correct filename
                if (!checkFileName(swfFileNameTextBox.Text))
                    System.Windows.Forms.MessageBox.Show("Incorrect .swf filename !", "Name Entry Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                else
                {
                    if (swfSaveFilePathTextBox.Text is null)
                        System.Windows.Forms.MessageBox.Show("Incorrect folder path to save .swf file !", "Folder Path Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    else
                    {
                        // If the folder cannot be created (for example, an invalid path), output
                        // goes to a "Converted" folder under the working directory, and that path
                        // is written back into the text box so that the converter and the folder
                        // opened afterwards use it.
                        try
                        {
                            // If folder isn't exist then create other save at folder Converted
                            if (!System.IO.Directory.Exists(swfSaveFilePathTextBox.Text))
                                System.IO.Directory.CreateDirectory(swfSaveFilePathTextBox.Text);
                        }
                        catch (Exception)
                        {
                            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Converted"));
                            swfSaveFilePathTextBox.Text = System.IO.Path.Combine(System.IO.Directory.GetCurrentDirectory(), "Converted");
                        }

                        // The converter is built only after the name and folder checks pass; every
                        // option below is set before Convert is called.
                        PPtOpenSfw = new FenviTecConverter(string.Empty);// Init ppt to swf converter
                        PPtOpenSfw.PresentationPath = pptOpenFilePathTextBox.Text;            // Set PowerPoint to swf converter converter
                        PPtOpenSfw.OutputDirectory = swfSaveFilePathTextBox.Text;            // Set PowerPoint to swf converter converter output directory
                        PPtOpenSfw.ConvertSlideAnimation = true;
                        PPtOpenSfw.ConvertSlideTransitions = true;
                        PPtOpenSfw.ConvertToExe = true;
                        PPtOpenSfw.EffectOnClick = true;
                        PPtOpenSfw.GenerateXml = true;            // Make converting
                        try
                        {
                            // The target is the chosen folder plus the .swf name from the box, the
                            // same path the preview buttons later check for.
                            PPtOpenSfw.Convert(Path.Combine(swfSaveFilePathTextBox.Text, swfFileNameTextBox.Text));
                            // Starting a folder path opens it in the shell's file browser, showing
                            // the result to the user.
                            System.Diagnostics.Process.Start(swfSaveFilePathTextBox.Text);// try wich save, if yes then open save / swfSaveFilePathTextBox.Text / folder
                        }
                        catch (Exception)
                        {
                            // Any exception from the conversion or from opening the folder ends
                            // here, and the message names the presentation path.
                            System.Windows.Forms.MessageBox.Show("Power Point could not open current presentation: " + pptOpenFilePathTextBox.Text, "Supporting .pptx Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Please select valid PowerPoint file", "File not found", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        // convertSwfButton

        // pptOpenFilePathTextBox

        private void pptOpenFilePathTextBox_TextChanged(object sender, EventArgs e)
        {
            // Set selected file name at textbox
            string fileName = System.IO.Path.GetFileNameWithoutExtension(pptOpenFilePathTextBox.Text);
            // This runs on every edit, including when the open dialog fills the box, and before
            // the empty check, so clearing the path leaves the name as ".swf"; "C:\ppts\deck.pptx"
            // gives "deck.swf".
            swfFileNameTextBox.Text = fileName + ".swf";

            if (string.IsNullOrEmpty(pptOpenFilePathTextBox.Text))
                return;

            // A root such as "/" or "C:\" has no folder (null), a bare name an empty one: while
            // a path is typed, the folder box keeps what it holds until a folder is there.
            string folderName = System.IO.Path.GetDirectoryName(pptOpenFilePathTextBox.Text);
            if (string.IsNullOrEmpty(folderName))
                return;

            // Set selected swf folderName at textbox
            swfSaveFilePathTextBox.Text = System.IO.Path.Combine(folderName, "Converted");
        }

        // pptOpenFilePathTextBox

        // htmlConvertButton

        private void button2_Click(object sender, EventArgs e)
        {
            // Check if correct filename
            if (!correctIndexFileName(indexHtmlTextBox.Text))
                System.Windows.Forms.MessageBox.Show("Incorrect index .html  filename !", "Html  Filename Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            else if (!correctIndexFileName(slidesNameTextBox.Text))
                System.Windows.Forms.MessageBox.Show("Incorrect slides .html file name !", "Html  Filename Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            else
            {
                // The HTML export needs a non-empty folder; unlike the .swf path, there is no
                // fallback folder here.
                if (Operators.CompareString(swfSaveFilePathTextBox.Text, string.Empty, false) == 0 | swfSaveFilePathTextBox.Text is null)
                    System.Windows.Forms.MessageBox.Show("Incorrect folder path to save .swf file !", "Folder Path Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                else
                {
                    // Init Pp2SwfThumbnailProducer
                    var PPtOpenSfw = new ThumbnailProducer();
                    // The presentation path is passed on unchecked; a missing file surfaces as an
                    // exception from Produce.
                    PPtOpenSfw.PresentationPath = pptOpenFilePathTextBox.Text;

                    // If folder isn't exist then create other save at folder Converted
                    if (!System.IO.Directory.Exists(System.IO.Path.Combine(swfSaveFilePathTextBox.Text, "thumbs_" + DateTime.Now.TimeOfDay.ToString().Replace(":", "_").Substring(0, 8))))
                        System.IO.Directory.CreateDirectory(System.IO.Path.Combine(swfSaveFilePathTextBox.Text, "thumbs_" + DateTime.Now.TimeOfDay.ToString().Replace(":", "_").Substring(0, 8)));
                    // Each run writes to a new subfolder stamped with the time of day:
                    // "14:05:09.1234567" becomes "14_05_09.1234567", cut to 8 characters as
                    // "14_05_09", giving "thumbs_14_05_09".
                    PPtOpenSfw.OutputDirectory = System.IO.Path.Combine(swfSaveFilePathTextBox.Text, "thumbs_" + DateTime.Now.TimeOfDay.ToString().Replace(":", "_").Substring(0, 8));

                    PPtOpenSfw.IndexHTMLName = indexHtmlTextBox.Text;

                    // The subfolder already exists by this point, so returning here leaves it in
                    // place, empty.
                    if (formatsComboBox.SelectedIndex == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("Image format not selected ", "Select combobox item Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                        return;
                    }
                    // The combo box holds "JPG", "BMP" or "GIF", and the chosen text is passed on
                    // as is.
                    PPtOpenSfw.ImageFormat = formatsComboBox.SelectedItem.ToString();


                    PPtOpenSfw.SlidesHTMLName = slidesNameTextBox.Text;

                    try
                    {
                        PPtOpenSfw.Produce();
                        // This opens the parent output folder, not the timestamped thumbs folder
                        // inside it.
                        System.Diagnostics.Process.Start(swfSaveFilePathTextBox.Text);// try wich save, if yes then open save / swfSaveFilePathTextBox.Text / folder
                    }
                    catch (Exception)
                    {
                        System.Windows.Forms.MessageBox.Show("Power Point could not open current presentation: " + pptOpenFilePathTextBox.Text, "Supporting .pptx Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                    }
                }
            }
        }
        // htmlConvertButton

        // linkLabel
        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The link text itself is the address, so changing the label's text changes where the
            // link goes.
            System.Diagnostics.Process.Start(linkLabel1.Text);
        }

        private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The help file is looked up in the working directory, which can differ from the
            // program's own folder when it is started from elsewhere.
            if (File.Exists(System.IO.Directory.GetCurrentDirectory() + @"\NorvoLix.chm"))
                System.Diagnostics.Process.Start(System.IO.Directory.GetCurrentDirectory() + @"\NorvoLix.chm");
            else
            {
                System.Windows.Forms.MessageBox.Show("File of documentation does not exists", "File exists error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }
        // linkLabel

        private void tabControl1_Selected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            // Each tab switch resets the format to the first item, "JPG". Before any switch, the
            // index stays -1, which the HTML Convert handler rejects.
            formatsComboBox.SelectedIndex = 0;
        }

        // Choose Target Browser

        // Open prview SWF with deafault application
        private void Button1_Click(object sender, EventArgs e)
        {
            // The same folder and name boxes that the .swf conversion used make up the preview
            // path, so editing either box after converting points the preview at a different file.
            string targetFilePath = Path.Combine(swfSaveFilePathTextBox.Text, swfFileNameTextBox.Text);
            if (File.Exists(targetFilePath))
                System.Diagnostics.Process.Start(targetFilePath);
            else
            {
                System.Windows.Forms.MessageBox.Show("The target file doesn't exist", string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        // Open prview SWF with deafault browser
        private void Button3_Click(object sender, EventArgs e)
        {
            // The file is passed as an argument to the program name returned by
            // GetDefaultBrowserFilename.
            string targetFilePath = Path.Combine(swfSaveFilePathTextBox.Text, swfFileNameTextBox.Text);
            if (File.Exists(targetFilePath))
                System.Diagnostics.Process.Start(GetDefaultBrowserFilename(), targetFilePath);
            else
            {
                System.Windows.Forms.MessageBox.Show("The target file doesn't exist", string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        // Open prview SWF with  IE browser
        private void Button4_Click(object sender, EventArgs e)
        {
            string targetFilePath = Path.Combine(swfSaveFilePathTextBox.Text, swfFileNameTextBox.Text);
            if (File.Exists(targetFilePath))
                System.Diagnostics.Process.Start("iexplore.exe", targetFilePath);
            else
            {
                System.Windows.Forms.MessageBox.Show("The target file doesn't exist", string.Empty, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Returns a fixed program name, so the "Default browser" button starts the same program as
        /// the "Internet Explorer" button.
        /// </summary>
        private string GetDefaultBrowserFilename()
        {
            return "iexplore.exe";
        }
    }
}
