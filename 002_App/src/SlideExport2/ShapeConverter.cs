/*
 * Turns one PowerPoint interop shape into output elements. Text shapes become a container holding
 * a bitmap of the shape without its text plus a converted text sprite. Movies are transcoded by an
 * external tool, and sounds go through an mp3 encoder and importer. Every other shape is exported
 * as a bitmap whose position is corrected for callout connectors, rotation, tables, stroke width
 * and line flips. ConvertShape is the entry point: it chooses a path, and each path leaves its
 * result in the converted-element field or writes items straight into the objects processor. A
 * final step adds the result to the processor's children. Several steps change the live shape's
 * Top, Left or Rotation, and exports go to temporary names supplied by the conversion context's
 * converter.
 */
using System;
using System.IO;
using System.Reflection;
using System.Diagnostics;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Drawing.Imaging;
using Microsoft.Office.Core;
using NorvoLix.Converters;
using NorvoLix.Converters.Utilities.Sound;
using NorvoLix.Utils;
using Tree.Core;
using Trees;
using PowerPointShapeIds;
using ImageProcessing;
using SoundImport;
using AudioPlayback;
using j6ijDNjxnyarhpxCYDG;
using hVF43nNKKIEr4WYj7ur;

namespace SlideExport2
{
    // Inside the namespace, so that the alias is not taken for the global namespace Drawing.
    using Drawing = System.Drawing;

    internal class ShapeConverter
    {
        /// <summary>
        /// The live interop shape. ConvertTextShape can set its Rotation to 0, and
        /// FixInvisibleEdges moves its Top and Left when ConvertShape sends this shape straight to
        /// ConvertToImage, so these changes land in the presentation itself.
        /// </summary>
        private readonly Microsoft.Office.Interop.PowerPoint.Shape mobjShape = null;

        /// <summary>
        /// Receives finished elements and written items. Only the second constructor sets it, so
        /// with the first constructor the last block of ConvertShape adds nothing and the result is
        /// read through GetCurrentResult or CreateResult.
        /// </summary>
        private readonly ChainNode mobjObjectsProcessor = null;

        /// <summary>
        /// Id source passed to every element this class builds; ConvertVideo and ConvertSound also
        /// take character ids from it through qbPrl7uof.
        /// </summary>
        private readonly TransitionContext mobjObjectIdsManager;

        /// <summary>
        /// Provides the TakeId value that CreateResult passes to SetDepth and the
        /// GetDefaultReservedLimit value used for the video frame.
        /// </summary>
        private readonly ShapeIdAssigner mobjShapeIdAssigner;

        /// <summary>
        /// Result of the last conversion: a bitmap, a text sprite, the text container, or a new
        /// ShapeFrame after a failure. It stays null until one of those paths assigns it, and the
        /// video and sound paths never do.
        /// </summary>
        private nJ5Gr8rZLJ3FosRtCxR.ConvertedElement mobjFENVITECConvertedElement;

        /// <summary>
        /// Set only by ConvertTextShape and never cleared. While it is true, ConvertToImage and
        /// ConvertText append to the container instead of replacing the converted element.
        /// </summary>
        private bool mblnIsShapeInTextRange = false;

        /// <summary>
        /// Source of the converter used for temp file names, ImageQuality, OutputDirectory,
        /// PresentationPath, document fonts and the slide master; every use reads the field afresh,
        /// so SetConversionContext affects all later steps.
        /// </summary>
        private ConversionContext mobjConverterInfo;

        /// <summary>
        /// Built in each constructor around the id source. ConvertTextShape gathers the background
        /// bitmap and the text sprite here and then makes this container the result.
        /// </summary>
        private readonly ContainerNode mobjFENVITECShapeContainerFactory = null;

        /// <summary>
        /// ConvertShape reads ConvertAudio from it, ConvertSound reads InputQuality, and the mp3
        /// encoder and sound importer receive the whole object.
        /// </summary>
        private readonly AudioProperties mobjAudioProperties = null;

        /// <summary>
        /// Variant with no objects processor; the id source arrives as factory, and video or sound
        /// conversion has no processor to write into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ShapeConverter(Microsoft.Office.Interop.PowerPoint.Shape shape, TransitionContext factory, ConversionContext converterInfo, ShapeIdAssigner shapeIdAssigner, AudioProperties audioProperties)
        {
            mobjShape = shape;
            mobjObjectIdsManager = factory;
            mobjConverterInfo = converterInfo;
            mobjFENVITECShapeContainerFactory = new ContainerNode(factory, true);
            mobjShapeIdAssigner = shapeIdAssigner;
            mobjAudioProperties = audioProperties;
        }

        /// <summary>
        /// Same setup as the first constructor, plus the objects processor that ConvertShape,
        /// ConvertVideo and ConvertSound write into; the id source arrives as objIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ShapeConverter(Microsoft.Office.Interop.PowerPoint.Shape shape, ChainNode objectsProcessor, ConversionContext converterInfo, TransitionContext objIds, ShapeIdAssigner shapeIdAssigner, AudioProperties audioProperties)
        {
            mobjShape = shape;
            mobjObjectIdsManager = objIds;
            mobjObjectsProcessor = objectsProcessor;
            mobjConverterInfo = converterInfo;
            mobjFENVITECShapeContainerFactory = new ContainerNode(objIds, true);
            mobjShapeIdAssigner = shapeIdAssigner;
            mobjAudioProperties = audioProperties;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TransitionContext GetIdSource()
        {
            return mobjObjectIdsManager;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ConversionContext GetConversionContext()
        {
            return mobjConverterInfo;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetConversionContext(ConversionContext value)
        {
            mobjConverterInfo = value;
        }

        /// <summary>
        /// Tests run in order. A non-empty text frame that is not WordArt goes to text conversion,
        /// or to an image when the font name contains "Math". A placeholder with a text frame that
        /// is empty or holds WordArt produces nothing. Movies and sounds go to the media paths.
        /// Every other shape becomes an image. The closing block then hands the result to the
        /// objects processor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ConvertShape()
        {
            bool WordArt = false;
            // WordArt detection starts by reading TextEffect.Text. An exception there skips both
            // checks below and leaves WordArt false, so such shapes are judged by the ordinary
            // tests.
            try
            {
                String test = mobjShape.TextEffect.Text;
                if (mobjShape.Name.IndexOf("WordArt") != -1)
                    WordArt = true;

                // Any preset other than mixed counts as WordArt, which sends the shape to the
                // image path even when it has text.
                if (mobjShape.TextFrame2.WordArtFormat != MsoPresetTextEffect.msoTextEffectMixed)
                    WordArt = true;
            }
            catch { }

            // The && order matters: TextFrame.TextRange is read only after HasTextFrame is
            // msoTrue.
            if (mobjShape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue &&
                (mobjShape.TextFrame.TextRange.Text != String.Empty) &&
                WordArt == false) // Text Shape
            {
                if (mobjShape.TextEffect.FontName != null && mobjShape.TextEffect.FontName.Contains("Math"))
                {
                    ConvertToImage(mobjShape);
                }
                else
                {
                    ConvertTextShape();
                }
            }
            else if (mobjShape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder &&
                     mobjShape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
                return;
            else
            {
                // A media shape that is neither a movie nor, with ConvertAudio on, a sound
                // produces no output, and the closing block skips media anyway.
                if (mobjShape.Type == Microsoft.Office.Core.MsoShapeType.msoMedia)
                {
                    if (mobjShape.MediaType == Microsoft.Office.Interop.PowerPoint.PpMediaType.ppMediaTypeMovie)
                        ConvertVideo();
                    if (mobjAudioProperties.ConvertAudio == true && mobjShape.MediaType == Microsoft.Office.Interop.PowerPoint.PpMediaType.ppMediaTypeSound)
                        ConvertSound();
                }
                else
                {
                    ConvertToImage(mobjShape);
                }
            }

            // This block runs only for non-media shapes when both a processor and a result exist.
            // Media paths have already written their own items.
            if (mobjShape.Type != Microsoft.Office.Core.MsoShapeType.msoMedia) //update z-order
                if (mobjObjectsProcessor != null)
                    if (mobjFENVITECConvertedElement != null)
                    {
                        // A container result, as ConvertTextShape leaves, is searched for a text
                        // sprite whose first effect reports IsSelected.
                        ContainerNode con = mobjFENVITECConvertedElement as ContainerNode;

                        if (con != null)
                        {
                            SwfDisplay.GroupElement lTextElement = null;
                            for (Int32 i = 0; i < con.Children().Count; i++)
                            {
                                // Children that are not SwfMovieWriter sprites, such as the
                                // background bitmap, cast to null and are skipped.
                                PptShapes.SwfMovieWriter textShape = con.Children().DTbAE9c2h(i) as PptShapes.SwfMovieWriter;

                                if (textShape != null && textShape.GetEffects().Count > 0 && textShape.GetEffects()[0].IsSelected())
                                {
                                    lTextElement = textShape.GetEffects()[0];
                                    break;
                                }
                            }

                            // When such an effect is found, the container is added as it is, with
                            // no depth from CreateResult. In every other case CreateResult wraps
                            // the result and takes the next id from the assigner.
                            if (lTextElement != null)
                            {
                                // Auto size is switched on for the found effect's shape before the
                                // container is handed over.
                                lTextElement.Shape().SetAutoSize(true);
                                mobjObjectsProcessor.GetChildren().Add(mobjFENVITECConvertedElement);

                                return;
                            }
                            else
                                mobjObjectsProcessor.GetChildren().Add(CreateResult());
                        }
                        else
                            mobjObjectsProcessor.GetChildren().Add(CreateResult());
                    }
        }

        /// <summary>
        /// For callout autoshapes, negative connector adjustments are taken as fractions of Height
        /// or Width, and the shape's Top or Left is moved by that amount. The shape passed in is
        /// changed in place and the same object is returned. Shapes of other types leave both
        /// switches without any change.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Microsoft.Office.Interop.PowerPoint.Shape FixInvisibleEdges(Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            // Older branch: every negative value moves the edge by its full fraction. Example:
            // Height 80 and Adjustments[2] -0.25 move Top up by 20.
            if (FenviTecConverter.installedVersion == ConverterVersion.PowerPoint2003)
            {
                switch (shape.AutoShapeType)
                {
                    case MsoAutoShapeType.msoShapeRectangularCallout:
                    case MsoAutoShapeType.msoShapeRoundedRectangularCallout:
                    case MsoAutoShapeType.msoShapeOvalCallout:
                    case MsoAutoShapeType.msoShapeCloudCallout:
                    case MsoAutoShapeType.msoShapeLineCallout1:
                    case MsoAutoShapeType.msoShapeLineCallout3:
                    case MsoAutoShapeType.msoShapeLineCallout1AccentBar://accent bar - полоска, сбоку рамки
                    case MsoAutoShapeType.msoShapeLineCallout2AccentBar:
                    case MsoAutoShapeType.msoShapeLineCallout3AccentBar:
                    case MsoAutoShapeType.msoShapeLineCallout3NoBorder:
                    case MsoAutoShapeType.msoShapeLineCallout2BorderandAccentBar:
                        if (shape.Adjustments[2] < 0) // Y coordinate offset of callout connector (Vertical)
                        {
                            shape.Top -= shape.Height * (-shape.Adjustments[2]);
                        }
                        if (shape.Adjustments[1] < 0) // X coordinate offset of callout connector (Horizontal)
                        {
                            shape.Left -= shape.Width * (-shape.Adjustments[1]);
                        }
                        break;
                    case MsoAutoShapeType.msoShapeLineCallout4:
                    case MsoAutoShapeType.msoShapeLineCallout4AccentBar:
                    case MsoAutoShapeType.msoShapeLineCallout4NoBorder:
                    case MsoAutoShapeType.msoShapeLineCallout4BorderandAccentBar:
                        // The 4-segment line callouts in this branch use index 5, not 1, for the
                        // horizontal value.
                        if (shape.Adjustments[2] < 0)
                        {
                            shape.Top -= shape.Height * (-shape.Adjustments[2]);
                        }
                        if (shape.Adjustments[5] < 0)
                        {
                            shape.Left -= shape.Width * (-shape.Adjustments[5]);
                        }
                        break;
                }
            }
            else
            {
                // Newer branch, with separate rules for box callouts and for line callouts with 1,
                // 3 or 4 connector points.
                switch (shape.AutoShapeType)
                {
                    case MsoAutoShapeType.msoShapeRectangularCallout:
                    case MsoAutoShapeType.msoShapeRoundedRectangularCallout:
                    case MsoAutoShapeType.msoShapeOvalCallout:
                    case MsoAutoShapeType.msoShapeCloudCallout:
                        // Only values below -0.5 move the shape, and only by the part past half
                        // the size. Example: Height 100 and Adjustments[2] -0.8 give Top += 50 -
                        // 80, so Top moves up 30; at exactly -0.5 the move would be 0.
                        if (shape.Adjustments[2] < -0.5) // Y coordinate offset of callout connector (Vertical)
                        {
                            shape.Top += shape.Height / 2 - shape.Height * (-shape.Adjustments[2]);
                        }
                        if (shape.Adjustments[1] < -0.5) // X coordinate offset of callout connector (Horizontal)
                        {
                            shape.Left += shape.Width / 2 - shape.Width * (-shape.Adjustments[1]);
                        }
                        break;
                    case MsoAutoShapeType.msoShapeLineCallout1:
                    case MsoAutoShapeType.msoShapeLineCallout1AccentBar://accent bar - полоска, сбоку рамки
                    case MsoAutoShapeType.msoShapeLineCallout2AccentBar:
                    case MsoAutoShapeType.msoShapeLineCallout2BorderandAccentBar:
                        // Of the vertical pair 1 and 3, the more negative one is used. Example:
                        // [1] -0.2 and [3] -0.6 move Top up by 0.6 × Height.
                        if (shape.Adjustments[3] < 0 && shape.Adjustments[3] < shape.Adjustments[1]) // Y coordinate offset of callout connector (Vertical)
                        {
                            shape.Top -= shape.Height * (-shape.Adjustments[3]);
                        }
                        else if (shape.Adjustments[1] < 0 && shape.Adjustments[1] < shape.Adjustments[3])// Y coordinate offset of callout connector (Vertical) || если соединитель - кривая, изменяется только координата У соединительной линии.
                        {
                            shape.Top -= shape.Height * (-shape.Adjustments[1]);
                        }
                        // The horizontal pair 4 and 2 is handled the same way, but with <=, so
                        // when [4] equals [2] the [4] branch is taken.
                        if (shape.Adjustments[4] < 0 && shape.Adjustments[4] <= shape.Adjustments[2]) // X coordinate offset of callout connector (Horizontal)
                        {
                            shape.Left -= shape.Width * (-shape.Adjustments[4]);
                        }
                        else if (shape.Adjustments[2] < 0 && shape.Adjustments[2] < shape.Adjustments[4])// X coordinate offset of callout connector (Horizontal) || если соединитель - кривая, изменяется только координата X соединительной линии.
                        {
                            shape.Left -= shape.Width * (-shape.Adjustments[2]);
                        }

                        break;
                    case MsoAutoShapeType.msoShapeLineCallout3:
                    case MsoAutoShapeType.msoShapeLineCallout3AccentBar:
                    case MsoAutoShapeType.msoShapeLineCallout3NoBorder:
                    case MsoAutoShapeType.msoShapeLineCallout3BorderandAccentBar:
                        // Odd indices 1, 3 and 5 are the vertical values. After the ascending
                        // sort, element 0 is the smallest. Example: -0.1, 0.4, -0.7 sort to -0.7
                        // first, so Top moves up 0.7 × Height.
                        List<Single> adjustmentsVertical_3 = new List<Single>();
                        for (Int32 i = 1; i <= 5; i += 2)
                        {
                            adjustmentsVertical_3.Add(shape.Adjustments[i]);
                        }
                        adjustmentsVertical_3.Sort();
                        Single[] array_3 = adjustmentsVertical_3.ToArray();
                        if (array_3[0] < 0)
                        {
                            shape.Top -= shape.Height * (-array_3[0]);//Y coordinate offset of callout connector (Vertical)
                        }

                        // Even indices 2, 4 and 6 are treated the same way for Left.
                        List<Single> adjustmentsHorizontal_3 = new List<Single>();
                        for (Int32 i = 2; i <= 6; i += 2)
                        {
                            adjustmentsHorizontal_3.Add(shape.Adjustments[i]);
                        }
                        adjustmentsHorizontal_3.Sort();
                        Single[] array_31 = adjustmentsHorizontal_3.ToArray();
                        if (array_31[0] < 0)
                        {
                            shape.Left -= shape.Width * (-array_31[0]);// X coordinate offset of callout connector (Horizontal)
                        }
                        break;
                    case MsoAutoShapeType.msoShapeLineCallout4:
                    case MsoAutoShapeType.msoShapeLineCallout4AccentBar:
                    case MsoAutoShapeType.msoShapeLineCallout4NoBorder:
                    case MsoAutoShapeType.msoShapeLineCallout4BorderandAccentBar:
                        // With four connector points, the even indices 2 to 8 drive Left and the
                        // odd indices 1 to 7 drive Top, each by its smallest value when negative.
                        List<Single> adjustmentsHorizontal_4 = new List<Single>();
                        for (Int32 i = 2; i <= 8; i += 2)
                        {
                            adjustmentsHorizontal_4.Add(shape.Adjustments[i]);
                        }
                        adjustmentsHorizontal_4.Sort();
                        Single[] array_41 = adjustmentsHorizontal_4.ToArray();
                        if (array_41[0] < 0)
                        {
                            shape.Left -= shape.Width * (-array_41[0]);// X coordinate offset of callout connector (Horizontal)
                        }

                        List<Single> adjustmentsVertical_4 = new List<Single>();
                        for (Int32 i = 1; i <= 7; i += 2)
                        {
                            adjustmentsVertical_4.Add(shape.Adjustments[i]);
                        }
                        adjustmentsVertical_4.Sort();
                        Single[] array = adjustmentsVertical_4.ToArray();
                        if (array[0] < 0)
                        {
                            shape.Top -= shape.Height * (-array[0]); // Y coordinate offset of callout connector (Vertical)
                        }
                        break;
                }
            }
            return shape;
        }

        /// <summary>
        /// Transcodes the movie, then writes an ImageTag and a frame at the shape's position. It
        /// then either lists the file name for play on entry or adds a PNG of the shape carrying a
        /// Video event. Any exception, including a failed transcode, stops the method silently, and
        /// items already written stay written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertVideo()
        {
            try
            {
                string pFileName = TranscodeVideo();

                if (pFileName == null)
                    throw new Exception("Video not converted");

                // The value from qbPrl7uof becomes the CharacterId shared by the tag and the frame
                // below.
                ushort pId = mobjObjectIdsManager.qbPrl7uof();

                // Shape Width and Height are in points and are cast straight to UInt16 for the
                // tag.
                mpwttOf6e41sR6OOWil.ImageTag ldfBitmapTag = new mpwttOf6e41sR6OOWil.ImageTag(pId, 0, (System.UInt16)mobjShape.Width, (System.UInt16)mobjShape.Height, 4, false, 2);

                // The frame refers to the tag's CharacterId and takes GetDefaultReservedLimit as
                // its second argument; Left and Top pass through NumericHelper.J5Nf4iR7q first.
                var frame = new cTURc7UeyHyldHFlVgX.BranchNode(ldfBitmapTag.CharacterId, (int)mobjShapeIdAssigner.GetDefaultReservedLimit(), xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q((int)mobjShape.Left), xWWnIcXKqGM271hEwkL.NumericHelper.J5Nf4iR7q((int)mobjShape.Top));
                frame.haMFcU6d3("videoFile");

                // The tag goes in before the frame that refers to its id.
                mobjObjectsProcessor.GetWriter().AddItem(ldfBitmapTag);
                mobjObjectsProcessor.GetWriter().AddItem(frame);

                // Autoplay movies only register their .flv name with the processor's leading items
                // and get no picture.
                if (mobjShape.AnimationSettings.PlaySettings.PlayOnEntry == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    mobjObjectsProcessor.GetLeadingItems().AddNamed(pFileName);
                }
                else
                {
                    // Other movies show a PNG of the shape under a new temp name; the image's
                    // pixel size becomes the object's size, and the Video event carries the .flv
                    // name.
                    string lstrNewName = mobjConverterInfo.GetConverter().GetTempFiles().GetNewName();
                    mobjShape.Export(lstrNewName, Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatPNG, 0, 0, Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);

                    Drawing.Image lobjImage = Drawing.Image.FromFile(lstrNewName);

                    SlideAnimation.SlideObject lobjPPT2FlashShape = new SlideAnimation.SlideObject(AAyKqtjZ3XEw9xhxxMD.ObjectKind.Image, mobjObjectIdsManager,
                                                                                                lobjImage.Width, lobjImage.Height, lstrNewName, (int)mobjShape.Left, (int)mobjShape.Top, true);

                    lobjPPT2FlashShape.AddStringEvent(tlrW5Q4c851LwqUm8D0.ElementKind.Video, pFileName);

                    mobjObjectsProcessor.GetChildren().Add(lobjPPT2FlashShape);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Finds the source movie and runs convert_video.exe from this assembly's folder to write a
        /// file named after the source's base name with .flv into the converter's OutputDirectory.
        /// It returns only that file name. Every failure, including this method's own throws,
        /// leaves through the catch as a single "Video not converted" exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String TranscodeVideo()
        {
            string pFileName = null;
            try
            {
                string pDirectory = "";
                try
                {
                    // When LinkFormat cannot be read, a warning box is shown and pDirectory stays
                    // empty, which the checks below turn into a failure.
                    pDirectory = mobjShape.LinkFormat.SourceFullName;
                }
                catch (Exception) 
                { 
                    System.Windows.Forms.MessageBox.Show("Link to video file is invalid, video file will be skipped", "Corrupted likn to video file", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
                }

                // Fallback for a link that no longer resolves: the same file name is tried beside
                // the presentation. With an empty pDirectory the combined path is the presentation
                // folder itself, which File.Exists rejects.
                if (!File.Exists(pDirectory))
                {
                    string pPresentationDirectory = Path.GetDirectoryName(mobjConverterInfo.GetConverter().PresentationPath);
                    string pFlashVideoPath = Path.Combine(pPresentationDirectory, Path.GetFileName(pDirectory));

                    if (File.Exists(pFlashVideoPath))
                        pDirectory = pFlashVideoPath;
                }

                if (pDirectory == null || pDirectory == "" || !File.Exists(pDirectory))
                    throw new Exception("Source video not found");

                // The tool must sit in the folder of the executing assembly; it is not searched
                // for anywhere else.
                string pExePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + Path.DirectorySeparatorChar + "convert_video.exe";

                if (!File.Exists(pExePath))
                    throw new Exception("convert_video.exe not found");

                var tempFiles = new TemporaryFiles();

                // Only the file name is returned, because ConvertVideo passes it on as a name
                // inside the output folder.
                pFileName = Path.GetFileNameWithoutExtension(pDirectory) + ".flv";

                // Requests 25 frames per second, FLV format and video codec, and MP3 audio with
                // -ab 128 and -ar 44100. The -y flag allows an existing output to be overwritten,
                // and both paths are quoted so spaces survive.
                string pArguments = "-i \"" + pDirectory + "\" -y -sameq -r 25 -f flv -vcodec flv -acodec mp3 -ab 128 -ar 44100 \"" + mobjConverterInfo.GetConverter().OutputDirectory + Path.DirectorySeparatorChar + pFileName + "\"";
                ProcessStartInfo pProcessStartInfo = new ProcessStartInfo(pExePath, pArguments);
                pProcessStartInfo.WindowStyle = ProcessWindowStyle.Hidden;

                // Blocks until the tool exits. Success is judged only by whether the output file
                // exists afterwards; the exit code is not checked.
                var process = Process.Start(pProcessStartInfo);
                process.WaitForExit();

                if (!File.Exists(mobjConverterInfo.GetConverter().OutputDirectory + Path.DirectorySeparatorChar + pFileName))
                    throw new Exception("Video not converted");
            }
            catch
            {
                throw new Exception("Video not converted");
            }
            return pFileName;
        }

        /// <summary>
        /// Finds or exports the sound, converts it to mp3 when needed, and writes the sound stream
        /// and a symbol entry naming it. It may add the name to the play-on-entry list and may add
        /// a picture of the shape carrying a Sound event. Errors are shown in a message box, and
        /// the finally always cleans up the temporary files.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ConvertSound()
        {
            TemporaryFiles tempFiles = new TemporaryFiles();
            string sourcePath;
            try
            {
                // In PowerPoint2010 mode the path always comes from LinkFormat; other modes use
                // SoundFormat and export embedded sounds.
                if (FenviTecConverter.installedVersion == ConverterVersion.PowerPoint2010)
                {
                    sourcePath = mobjShape.LinkFormat.SourceFullName;
                }
                else
                {
                    // An embedded sound has no source path, so it is exported into a unique temp
                    // directory under the shape's Name.
                    if (string.IsNullOrEmpty(mobjShape.SoundFormat.SourceFullName))
                    {
                        sourcePath = tempFiles.UniqueTemporaryDirectory + Path.DirectorySeparatorChar + mobjShape.Name;
                        mobjShape.SoundFormat.Export(sourcePath);
                    }
                    else
                    {
                        sourcePath = mobjShape.SoundFormat.SourceFullName;
                    }
                }

                // A missing source ends the method quietly, with no message and no output.
                if (string.IsNullOrEmpty(sourcePath) || !File.Exists(sourcePath))
                {
                    return;
                }
                else
                {
                    string mp3FileName = string.Empty;
                    // The sound is re-encoded when its format is WAV, when InputQuality is false,
                    // or when the extension is exactly ".wav". Equals is case-sensitive, so ".WAV"
                    // reaches this path only through the first two tests.
                    if (mobjShape.SoundFormat.Type == Microsoft.Office.Interop.PowerPoint.PpSoundFormatType.ppSoundFormatWAV || (mobjAudioProperties.InputQuality == false || Path.GetExtension(sourcePath).Equals(".wav") == true))
                    {
                        bool muxingResult = false;
                        // The mp3 keeps the source's base name but is placed in the temp
                        // directory: voice.wav becomes voice.mp3 there.
                        mp3FileName = Path.ChangeExtension(sourcePath, "mp3");
                        mp3FileName = tempFiles.UniqueTemporaryDirectory + Path.DirectorySeparatorChar + Path.GetFileNameWithoutExtension(mp3FileName) + Path.GetExtension(mp3FileName);
                        SoundPlayer mp3Encoder = new SoundPlayer(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                        // A false result from the encoder ends the method without output; the
                        // finally still runs.
                        muxingResult = mp3Encoder.ConvertSound(sourcePath, mp3FileName, true, mobjAudioProperties);
                        if (muxingResult)
                        {
                            sourcePath = mp3FileName;
                        }
                        else
                        {
                            return;
                        }
                    }

                    // From here sourcePath is either the original file or the new mp3.
                    SoundImporter soundProcessor = new SoundImporter(sourcePath, mobjAudioProperties);
                    soundProcessor.Stream.CharacterId = mobjObjectIdsManager.qbPrl7uof();
                    var _soundProcessor = soundProcessor;

                    // The stream is written before the symbol tag that refers to its CharacterId.
                    mobjObjectsProcessor.GetWriter().AddItem(_soundProcessor.Stream);

                    XrTukHAl19IL8aFrLfi.AssetRegistry out_frame = new XrTukHAl19IL8aFrLfi.AssetRegistry();
                    out_frame.rM8Nd2UCf(_soundProcessor.Stream.CharacterId);

                    // The base name is the symbol name that ties the stream id to the
                    // play-on-entry list and to the picture's Sound event. Two sounds with the
                    // same base name therefore share a symbol name.
                    string forNewObject = Path.GetFileNameWithoutExtension(sourcePath);
                    s5PjnLloUpEpnTkwKL1.SymbolClassEntry pSoundTag = new s5PjnLloUpEpnTkwKL1.SymbolClassEntry(_soundProcessor.Stream.CharacterId, forNewObject);
                    s5PjnLloUpEpnTkwKL1.SymbolClassEntry[] pDefinitionTags = new s5PjnLloUpEpnTkwKL1.SymbolClassEntry[] { pSoundTag };
                    RJNBGyHME99m8VqRvrS.SymbolClassTag newProto = new RJNBGyHME99m8VqRvrS.SymbolClassTag(pDefinitionTags);
                    mobjObjectsProcessor.GetWriter().AddItem(newProto);

                    // Autoplay sounds are recorded by name in the static collection returned by
                    // ConversionContext.ZgvgnALVt().
                    if (mobjShape.AnimationSettings.PlaySettings.PlayOnEntry == Microsoft.Office.Core.MsoTriState.msoTrue)
                        ConversionContext.ZgvgnALVt().Add(forNewObject);
                    
                    // A visible sound gets a PNG of its shape from a new temp name, sized from the
                    // image's pixels, carrying a Sound event with the symbol name.
                    if (mobjShape.AnimationSettings.PlaySettings.HideWhileNotPlaying != Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        string lstrNewName = GetConversionContext().GetConverter().GetTempFiles().GetNewName();
                        mobjShape.Export(lstrNewName, Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatPNG, 0, 0, Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);

                        Drawing.Image lobjImage = Drawing.Image.FromFile(lstrNewName);

                        SlideAnimation.SlideObject lobjPPT2FlashShape = new SlideAnimation.SlideObject(AAyKqtjZ3XEw9xhxxMD.ObjectKind.Image, mobjObjectIdsManager,
                            lobjImage.Width, lobjImage.Height, lstrNewName, (int)mobjShape.Left, (int)mobjShape.Top,true);

                        lobjPPT2FlashShape.AddStringEvent(tlrW5Q4c851LwqUm8D0.ElementKind.Sound, forNewObject);
                        
                        mobjObjectsProcessor.GetChildren().Add(lobjPPT2FlashShape);
                    }

                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "FENVITEC", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on every exit path, including the early returns and the error path.
                tempFiles.CleanUp();
            }
        }

        /// <summary>
        /// Returns null until a conversion path has set the result, and after a pure video or sound
        /// conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal nJ5Gr8rZLJ3FosRtCxR.ConvertedElement GetCurrentResult()
        {
            return mobjFENVITECConvertedElement;
        }

        /// <summary>
        /// Throws when no element has been converted yet, since mobjFENVITECConvertedElement is
        /// dereferenced. Every call takes a new id from the assigner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal nJ5Gr8rZLJ3FosRtCxR.ConvertedElement CreateResult()
        {
            JSgOr1t5ergTLo1b61R.ShapeFrame dynamicManager = this.mobjFENVITECConvertedElement.nh();
            dynamicManager.SetDepth(mobjShapeIdAssigner.TakeId());
            return dynamicManager;
        }

        /// <summary>
        /// Renders a copy of the shape with its text removed as the background bitmap, then
        /// converts the real text into a sprite; both go into the container, which becomes the
        /// result. The flag set first makes ConvertToImage and ConvertText append instead of
        /// overwrite. If the duplicate yields no shapes, the result is the empty container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ConvertTextShape()
        {
            mblnIsShapeInTextRange = true;
            // The duplicate is a real shape added to the slide, so every exit below has to delete
            // it.
            Microsoft.Office.Interop.PowerPoint.ShapeRange pDuplicates = mobjShape.Duplicate();
            bool duplicateDeleted = false;
            try
            {
                if (pDuplicates.Count > 0)
                {
                    // The copy is emptied of text and put back on the original's size and
                    // position, so its picture lines up with the text sprite.
                    pDuplicates[1].TextFrame.TextRange.Text = string.Empty;
                    pDuplicates[1].Width = mobjShape.Width;
                    pDuplicates[1].Height = mobjShape.Height;
                    pDuplicates[1].Left = mobjShape.Left;
                    pDuplicates[1].Top = mobjShape.Top;
                    // The shadow is hidden on the copy only.
                    pDuplicates[1].Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;

                    ConvertToImage(pDuplicates[1]);

                    // The copy is deleted right after export; the flag tells the catch not to
                    // delete it a second time.
                    pDuplicates[1].Delete();
                    duplicateDeleted = true;

                    Single pAngle;
                    // For these orientation and rotation pairs the angle passed on is 0 and the
                    // shape keeps its Rotation. In all other cases the angle is moved from the
                    // shape into pAngle, and the shape's Rotation is set to 0 before its text is
                    // read.
                    if (((mobjShape.TextFrame.Orientation == Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationVerticalFarEast && mobjShape.Rotation == 270f) ||
                        (mobjShape.TextFrame.Orientation == Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationUpward && mobjShape.Rotation == 90f) ||
                        (mobjShape.TextFrame.Orientation == Microsoft.Office.Core.MsoTextOrientation.msoTextOrientationDownward && (mobjShape.Rotation == 270f || mobjShape.Rotation == 0f))))
                    {
                        pAngle = 0;
                    }
                    else
                    {
                        pAngle = mobjShape.Rotation;
                        mobjShape.Rotation = 0;
                    }

                    // ConvertText catches its own errors, so a failed text conversion still
                    // reaches the assignment of the container below.
                    ConvertText(mobjShape.TextFrame.TextRange, pAngle);
                }
            }
            catch
            {
                // Any failure deletes the copy if it still exists, stores a new ShapeFrame and
                // returns before the container is assigned.
                if (!duplicateDeleted)
                    pDuplicates[1].Delete();
                mobjFENVITECConvertedElement = new JSgOr1t5ergTLo1b61R.ShapeFrame(mobjObjectIdsManager, true);
                return;
            }

            mobjFENVITECConvertedElement = mobjFENVITECShapeContainerFactory;
        }

        /// <summary>
        /// Exports the shape as a picture and builds a bitmap element placed at the corrected
        /// top-left. The size comes from the exported pixels divided by the export scale. The
        /// bitmap is either appended to the container or stored as the result; any exception stores
        /// a new ShapeFrame instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ConvertToImage(Microsoft.Office.Interop.PowerPoint.Shape shape)
        {
            // Callout correction runs first and changes the shape in place, so the Left and Top
            // read below already include it.
            shape = FixInvisibleEdges(shape);

            var newName = mobjConverterInfo.GetConverter().GetTempFiles().GetNewName();
            float lineOffset = 0;
            try   //this is valid only for lines and for shapes but not for autoshapes
            {
                // The weight plus 1.5 is kept only for a visible line on a shape that is not an
                // autoshape; an exception while reading Line leaves it at 0. Example: weight 3
                // gives 4.5, and the rectangle later moves left and up by half of that, 2.25.
                if (shape.Line.Visible == Microsoft.Office.Core.MsoTriState.msoTrue && shape.Type != Microsoft.Office.Core.MsoShapeType.msoAutoShape)
                {
                    lineOffset = (float)(shape.Line.Weight) + 1.5f;
                }
            }
            catch { }

            float left = shape.Left;
            float top = shape.Top;

            // Tables are exported once to measure them. Example: 440 pixels of export against a
            // Width of 400 moves Left by (440 - 400) / 4 - 2 = 8.
            if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoTable)
            {
                shape.Export(newName + "table", Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatPNG, 0, 0, Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);
                Drawing.Image photo = Drawing.Image.FromFile(newName + "table");
                left -= (photo.Width - shape.Width) / 4.0f - 2.0f;
                top -= (photo.Height - shape.Height) / 4.0f - 2.0f;
            }

            float width = (shape.Width + lineOffset);
            float height = (shape.Height + lineOffset);

            // Unrotated shapes keep Left and Top as read. Rotated ones change them only for the
            // listed autoshape types, msoShapeMixed included.
            if (shape.Rotation != 0)
            {
                float offsetXTopLeft = 0;
                float offsetYTopLeft = 0;

                switch (shape.AutoShapeType)
                {
                    case MsoAutoShapeType.msoShapeMixed:
                    case MsoAutoShapeType.msoShapeRectangle:
                    case MsoAutoShapeType.msoShapeRoundedRectangle:
                    case MsoAutoShapeType.msoShapeOval:
                    case MsoAutoShapeType.msoShapeLeftBracket:
                    case MsoAutoShapeType.msoShapeLeftBrace:
                    case MsoAutoShapeType.msoShapeRightBrace:
                    case MsoAutoShapeType.msoShapeRightArrow:
                    case MsoAutoShapeType.msoShapeLeftArrow:
                    case MsoAutoShapeType.msoShapeUpArrow:
                    case MsoAutoShapeType.msoShapeDownArrow:
                    //Basic Flowchart Shapes
                    case MsoAutoShapeType.msoShapeFlowchartProcess:
                    case MsoAutoShapeType.msoShapeFlowchartAlternateProcess:
                    case MsoAutoShapeType.msoShapeFlowchartPredefinedProcess:
                    case MsoAutoShapeType.msoShapeFlowchartInternalStorage:
                    case MsoAutoShapeType.msoShapeFlowchartDocument:
                    case MsoAutoShapeType.msoShapeFlowchartMultidocument:
                    case MsoAutoShapeType.msoShapeFlowchartTerminator:
                    case MsoAutoShapeType.msoShapeFlowchartPreparation:
                    case MsoAutoShapeType.msoShapeFlowchartManualInput:
                    case MsoAutoShapeType.msoShapeFlowchartManualOperation:
                    case MsoAutoShapeType.msoShapeFlowchartOffpageConnector:
                    case MsoAutoShapeType.msoShapeFlowchartCard:
                    case MsoAutoShapeType.msoShapeFlowchartPunchedTape:
                    case MsoAutoShapeType.msoShapeFlowchartCollate:
                    case MsoAutoShapeType.msoShapeFlowchartSort:
                    case MsoAutoShapeType.msoShapeFlowchartExtract:
                    case MsoAutoShapeType.msoShapeFlowchartDelay:
                    case MsoAutoShapeType.msoShapeFlowchartSequentialAccessStorage:
                    case MsoAutoShapeType.msoShapeFlowchartMagneticDisk:
                    case MsoAutoShapeType.msoShapeFlowchartDirectAccessStorage:
                    case MsoAutoShapeType.msoShapeFlowchartDisplay:
                    case MsoAutoShapeType.msoShapeNotPrimitive:
                        // GetRotatedBounds replaces left and top entirely, so the table correction
                        // above is overwritten for rotated shapes.
                        GetRotatedBounds(shape, ref left, ref top);
                        break;

                    // Wave shapes move left and top by their adjustments times the size. Example:
                    // height 100 and Adjustments[2] 0.1 take the final else branch and move top up
                    // by 10.
                    case MsoAutoShapeType.msoShapeWave:
                        if (shape.Adjustments[1] < 0)
                        {
                            offsetXTopLeft = width * shape.Adjustments[1];
                            left += offsetXTopLeft;
                            width -= offsetXTopLeft - lineOffset;
                        }
                        else if (shape.Adjustments[1] > 1)
                        {
                            offsetXTopLeft = width * shape.Adjustments[1];
                            width += offsetXTopLeft;
                        }

                        if (shape.Adjustments[2] < 0)
                        {
                            offsetYTopLeft = height * shape.Adjustments[2];
                            top += offsetYTopLeft;
                            height -= offsetYTopLeft - lineOffset;
                        }
                        else if (shape.Adjustments[2] > 1)
                        {
                            offsetYTopLeft = height * shape.Adjustments[2];
                            height += offsetYTopLeft;
                        }
                        else
                        {
                            offsetYTopLeft = height * shape.Adjustments[2];
                            height += offsetYTopLeft;
                            top -= offsetYTopLeft;
                        }
                        break;
                }
            }

            float offsetLineWeight = lineOffset / 2.0f;

            try
            {
                var preExportScale = 1.0f;

                // Every ImageQuality but 1 exports at 1.5 times the size (ResizeImageWithMask), so
                // the rectangle is divided back by 1.5 to keep the shape's slide size.
                if (mobjConverterInfo.GetConverter().ImageQuality != 1)
                {
                    preExportScale = 1.5f;                
                }
                
                // May change the file name and extension; the image is then loaded from whatever
                // name comes back.
                newName = ResizeImageWithMask(shape, newName);

                var image = Drawing.Image.FromFile(newName);

                // Rectangle example: left 100, a 2.25 half-stroke and a 300-pixel export at scale
                // 1.5 give X = 98 and Width = 200.
                Drawing.Rectangle rectangle = new Drawing.Rectangle(Convert.ToInt32(left - offsetLineWeight), Convert.ToInt32(top - offsetLineWeight), Convert.ToInt32((image.Width) / preExportScale), Convert.ToInt32((image.Height) / preExportScale));

                // Exported lines are displaced by a few points depending on flips; these constants
                // were fitted to each flip combination.
                if (shape.Type == MsoShapeType.msoLine)
                {
                    //Устрняем баг сдвига экспортированной линии (на 1п, 2 или 0) подбором метода и поправки
                    float correctVal = 10.0f;
                    float imgLeft;
                    float imgTop;

                    // With correctVal 10 the four cases come to: no flip, no change; horizontal
                    // flip, left - 10 and top + 5; vertical flip, left + 5 and top - 12; both
                    // flips, left - 13 and top - 13. None of them subtract the half-stroke.
                    if (shape.HorizontalFlip == Microsoft.Office.Core.MsoTriState.msoFalse && shape.VerticalFlip == Microsoft.Office.Core.MsoTriState.msoFalse)
                    {
                        imgLeft = left + correctVal - 10;
                        imgTop = top - correctVal + 10;
                    }
                    else if (shape.HorizontalFlip == Microsoft.Office.Core.MsoTriState.msoTrue && shape.VerticalFlip == Microsoft.Office.Core.MsoTriState.msoFalse)
                    {
                        imgLeft = left - correctVal - 5 + 5;
                        imgTop = top + correctVal - 10 + 5;
                    }
                    else if (shape.HorizontalFlip == Microsoft.Office.Core.MsoTriState.msoFalse && shape.VerticalFlip == Microsoft.Office.Core.MsoTriState.msoTrue)
                    {
                        imgLeft = left - correctVal + 10 + 5;
                        imgTop = top - correctVal - 5 + 3;
                    }
                    else
                    {
                        imgLeft = left - correctVal - 8 + 5;
                        imgTop = top - correctVal - 3;
                    }
                    rectangle = new Drawing.Rectangle(Convert.ToInt32(imgLeft), Convert.ToInt32(imgTop), Convert.ToInt32((image.Width) / preExportScale), Convert.ToInt32((image.Height) / preExportScale));
                }

                k9d2g8cgPdBkbKm2TJK.BitmapShape bitmapShape;
                // For these shape types the export scale is passed twice as the scale factors; all
                // other types use the constructor without them.
                if (shape.Type == Microsoft.Office.Core.MsoShapeType.msoPicture ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoTable ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoPlaceholder ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoSmartArt ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoTextBox ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoFreeform ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoChart ||
                    shape.Type == Microsoft.Office.Core.MsoShapeType.msoLine)
                {
                    Drawing.Size pShapeSize = new Drawing.Size();
                    pShapeSize.Width = Convert.ToInt32(shape.Width);
                    pShapeSize.Height = Convert.ToInt32(shape.Height);
                    var post_image = Drawing.Image.FromFile(newName);
                    Single[] pScaleFactors = new Single[2] { preExportScale,preExportScale };
                    bitmapShape = new k9d2g8cgPdBkbKm2TJK.BitmapShape(kPu9ZXcXMJ1DbaV6HvX.BitmapKind.Standard, mobjObjectIdsManager, rectangle, newName, true, pScaleFactors);
                }
                else
                    bitmapShape = new k9d2g8cgPdBkbKm2TJK.BitmapShape(kPu9ZXcXMJ1DbaV6HvX.BitmapKind.Standard, mobjObjectIdsManager, rectangle, newName, true);

                // Inside a text shape the bitmap becomes one more child of the container;
                // otherwise it replaces the result.
                if (mblnIsShapeInTextRange)
                {
                    mobjFENVITECShapeContainerFactory.Children().Add(bitmapShape);
                }
                else
                {
                    mobjFENVITECConvertedElement = bitmapShape;
                }
            }
            catch
            {
                mobjFENVITECConvertedElement = new JSgOr1t5ergTLo1b61R.ShapeFrame(mobjObjectIdsManager, true);
            }
        }

        /// <summary>
        /// Linear search through the installed GDI+ encoders for an exact MimeType match; returns
        /// null when none matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j)
            {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

        /// <summary>
        /// Exports the shape and returns the path of the file to load. For the listed types with
        /// ImageQuality 1, the file is a PNG when transparency is found and a JPG otherwise. At any
        /// other quality it is an EMF rendered to PNG and stretched to 1.5 times the plain PNG
        /// size. Other shape types are written as PNG under the name as given.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String ResizeImageWithMask(Microsoft.Office.Interop.PowerPoint.Shape shape, String newName)
        {
            var preExportScale = 1.0f;
            switch (shape.Type)
            {
                case Microsoft.Office.Core.MsoShapeType.msoAutoShape:
                case Microsoft.Office.Core.MsoShapeType.msoChart:
                case Microsoft.Office.Core.MsoShapeType.msoFreeform:
                case Microsoft.Office.Core.MsoShapeType.msoEmbeddedOLEObject:
                case Microsoft.Office.Core.MsoShapeType.msoLine:
                case Microsoft.Office.Core.MsoShapeType.msoPicture:
                case Microsoft.Office.Core.MsoShapeType.msoPlaceholder:
                case Microsoft.Office.Core.MsoShapeType.msoTextBox:
                case Microsoft.Office.Core.MsoShapeType.msoTable:
                case Microsoft.Office.Core.MsoShapeType.msoSmartArt:
                    preExportScale = 1;
                    if (mobjConverterInfo.GetConverter().ImageQuality == 1)
                    {
                        // Removes the four characters starting at the last dot, so the temp name
                        // is expected to end in a dot and three letters; "a.tmp" becomes "a.png".
                        newName = newName.Remove(newName.LastIndexOf("."), 4) + ".png";
                        shape.Export(newName,
                            Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatPNG, 0, 0,
                            Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);
                        // Opaque pictures are exported again as JPG, and the returned name then
                        // ends in ".jpg".
                        if (!IssetMask(newName))
                        {
                            newName = newName.Remove(newName.LastIndexOf("."), 4) + ".jpg";
                            shape.Export(newName,
                                Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatJPG, 0, 0,
                                Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);
                        }
                    }
                    else
                    {
                        // Three files are written here: the "init" PNG only supplies the target
                        // size, the EMF is drawn to the "pnglarge" PNG, and the stretched result
                        // ends in ".png".
                        preExportScale = 1.5F;
                        shape.Export(newName + "init",
                            Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatPNG, 0, 0,
                            Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);
                        Drawing.Image photo = Drawing.Image.FromFile(newName + "init");
                        shape.Export(newName,
                            Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatEMF, 0, 0,
                            Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);
                        Metafile metaphoto = new Metafile(newName);
                        metaphoto.Save(newName + ".pnglarge", ImageFormat.Png);
                        Drawing.Image photolarge = Drawing.Image.FromFile(newName + ".pnglarge");
                        // Example: an initial PNG of 200 × 100 is stretched to 300 × 150, which
                        // ConvertToImage divides back to 200 × 100.
                        Drawing.Image rendered = ImageResizer.StretchImage(photolarge, new Drawing.Size((int)(photo.Width * preExportScale),
                            (int)(photo.Height * preExportScale)));
                        newName = newName + ".png";
                        rendered.Save(newName);
                    }
                    break;
                default:
                    shape.Export(newName,
                        Microsoft.Office.Interop.PowerPoint.PpShapeFormat.ppShapeFormatPNG, 0, 0,
                        Microsoft.Office.Interop.PowerPoint.PpExportMode.ppScaleToFit);
                    break;
            }
            return newName;
        }

        /// <summary>
        /// Returns true at the first sampled pixel whose alpha is not 255. Transparency that falls
        /// only between sampled pixels is not seen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IssetMask(String path)
        {
            Drawing.Bitmap testedImage = new Drawing.Bitmap(Drawing.Image.FromFile(path));
            bool isset = false;
            // Only every fifth column and row is sampled: a 12 × 7 image checks x 0, 5, 10 and y
            // 0, 5, which is six pixels.
            for (int i = 0; i < testedImage.Width; i = i + 5)
            {
                for (int j = 0; j < testedImage.Height; j = j + 5)
                {
                    if (testedImage.GetPixel(i, j).A != 255)
                    {
                        isset = true;
                        break;
                    }
                }
                if (isset)
                    break;
            }
            return isset;
        }

        /// <summary>
        /// Reads the shape's size, position and Rotation and overwrites left and top with the value
        /// from ComputeRotatedCorners; the incoming left and top are ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void GetRotatedBounds(Microsoft.Office.Interop.PowerPoint.Shape i_oShape, ref float left, ref float top)
        {
            var width = i_oShape.Width;
            var height = i_oShape.Height;
            var left0 = i_oShape.Left;
            var top0 = i_oShape.Top;
            var Angle = i_oShape.Rotation;

            ComputeRotatedCorners(ref left, ref top, width, height, left0, top0, Angle);
        }

        /// <summary>
        /// Places the top-left from the unrotated box, half-size offsets x0 and y0, and the two
        /// values named sinAlpha and cosAlpha. Each quadrant measures from a different edge. Angles
        /// of 270 or more and negative angles take the last branch. Example: with sinAlpha 0 and
        /// cosAlpha 1, the first branch gives left0 and top0 unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void ComputeRotatedCorners(ref float left, ref float top, double width, double height, double left0, double top0, double angle)
        {
            var sinAlpha = ZDlyGFHDLIyIC3Mnub4.GeometryBuilder.jZ75KU5RF(angle);
            var cosAlpha = ZDlyGFHDLIyIC3Mnub4.GeometryBuilder.N3RUSNq7O(angle);
            var x0 = width / 2.0;
            var y0 = height / 2.0;

            var leftEdge = left0;
            var topEdge = top0;
            var rightEdge = left0 + width;
            var bottomEdge = top0 + height;

            double leftNew, topNew;
            if (angle >= 0 && angle < 90)
            {
                leftNew = leftEdge + (cosAlpha * -x0 + sinAlpha * -y0 + x0);
                topNew = bottomEdge - (sinAlpha * (width - x0) - cosAlpha * -y0) - y0;
            }
            else if (angle >= 90 && angle < 180)
            {
                leftNew = leftEdge - (cosAlpha * -x0 + sinAlpha * (height - y0) - x0);
                topNew = topEdge + (sinAlpha * -x0 - cosAlpha * -y0) + y0;
            }
            else if (angle >= 180 && angle < 270)
            {
                leftNew = rightEdge + (cosAlpha * (width - x0) + sinAlpha * (height - y0) - x0);
                topNew = topEdge - (sinAlpha * -x0 - cosAlpha * (height - y0)) + y0;
            }
            else
            {
                leftNew = rightEdge - (cosAlpha * (width - x0) + sinAlpha * -y0 + x0);
                topNew = bottomEdge + (sinAlpha * (width - x0) - cosAlpha * (height - y0)) - y0;
            }

            left = Convert.ToSingle(leftNew);
            top = Convert.ToSingle(topNew);
        }

        /// <summary>
        /// Builds a SwfMovieWriter sprite and lets ShapeTextConverter fill it from the text range,
        /// the document fonts, the slide master and pAngle. The sprite is appended to the container
        /// or stored as the result, following the flag. Any failure stores a new ShapeFrame, which
        /// ConvertTextShape later replaces with the container.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ConvertText(Microsoft.Office.Interop.PowerPoint.TextRange shapeText, float pAngle)
        {
            try
            {
                var ldfSprite = new PptShapes.SwfMovieWriter(mobjObjectIdsManager, 1, true);
                // This instance is passed to the text converter as well, together with the shape
                // and the angle already taken out of its Rotation.
                var ldfSpriteBuilder = new PowerPointTextConversion.ShapeTextConverter(mobjShape, shapeText, ldfSprite, mobjConverterInfo.GetConverter().GetDocumentFonts(),
                                                                 mobjConverterInfo.GetConverter().GetPresentation().SlideMaster, this, pAngle);
                ldfSpriteBuilder.ConvertParagraphs();

                if (mblnIsShapeInTextRange)
                {
                    mobjFENVITECShapeContainerFactory.Children().Add(ldfSprite);
                }
                else
                {
                    mobjFENVITECConvertedElement = ldfSprite;
                }
                // The status text has its own try, so a failure while reading font details cannot
                // discard the sprite that was already placed.
                try
                {
                    String lstrIdent = mobjShape.Type+ ", OrderPosition:" + mobjShape.ZOrderPosition + ", FontName:" + shapeText.Font.Name + ", Size:" +shapeText.Font.Size;
                    OnStatusChanged(lstrIdent);
                }
                catch
                {
                }
            }
            catch
            {
                mobjFENVITECConvertedElement = new JSgOr1t5ergTLo1b61R.ShapeFrame(mobjObjectIdsManager, true);
            }
        }//ConvertText

        /// <summary>
        /// Raised through OnErrorOccurred with a message string; handlers are read when the event
        /// fires.
        /// </summary>
        internal event ErrorHandler ErrorOccurred;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnErrorOccurred(string message)
        {
            if (ErrorOccurred != null)
            {
                ErrorOccurred(message);
            }
        }

        /// <summary>
        /// Raised through OnWarningRaised with a message string.
        /// </summary>
        internal event WarningHandler WarningRaised;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnWarningRaised(string message)
        {
            if (WarningRaised != null)
            {
                WarningRaised(message);
            }
        }

        /// <summary>
        /// OnStatusChanged raises this after each successful text conversion, with the shape type,
        /// z-order position, font name and size.
        /// </summary>
        internal event StatusHandler StatusChanged;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStatusChanged(string message)
        {
            if (StatusChanged != null)
            {
                StatusChanged(message);
            }
        }

        /// <summary>
        /// All three delegates take the message string and return nothing.
        /// </summary>
        internal delegate void WarningHandler(string message);

        internal delegate void StatusHandler(string message);

        internal delegate void ErrorHandler(string message);
    }//CLASS
}//NAMESPACE
