/*
 * Converts the text of one PowerPoint shape into display elements of a movie writer, working from
 * paragraph to line to run, with each stage calling the next. ConvertParagraphs walks the
 * paragraphs and ConvertParagraph walks their lines. ConvertLine computes the line baseline,
 * places any list bullet, and passes each run on. AddTextElement turns a run or bullet into a
 * rotated edit-text element whose font comes from SetupFont, which shares font entries through
 * DocumentFonts. Several fields (currentParagraph, lineBounds, baseline, currentRun, rtlMarkCount,
 * lineCounter) are written by one stage and read by a later one, so the methods only work in this
 * order. Picture bullets become bitmap shapes instead, and Hebrew and Arabic text gets
 * right-to-left handling.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using NorvoLix.Converters;
using NorvoLix.Utils;
using SlideExport2;
using BulletText;
using BulletFormatting;
using PptShapes;
using SwfDisplay;
using bk;
using vcuaMGUgnJaZHa49hVZ;
using mrbMVvrVahCfkbob2Cu;
using k9d2g8cgPdBkbKm2TJK;
using kPu9ZXcXMJ1DbaV6HvX;
using LqnXFR2oGF9O3AiCosh;
using xWWnIcXKqGM271hEwkL;
using ZDlyGFHDLIyIC3Mnub4;
using ShapeModel;
using ah;
using App.Versioning;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;

namespace PowerPointTextConversion
{
    internal class ShapeTextConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ShapeTextConverter(PowerPoint.Shape shape, 
            PowerPoint.TextRange textRange, 
            SwfMovieWriter movieWriter, 
            DocumentFonts documentFonts, 
            PowerPoint.Master master, 
            ShapeConverter shapeConverter,
            float rotation)
        {
            this.textRange = textRange;
            this.movieWriter = movieWriter;
            this.shape = shape;
            this.documentFonts = documentFonts;
            this.master = master;
            this.currentRun = null;
            this.rotation = rotation;
            this.shapeConverter = shapeConverter;
            // Slide XML is only loaded when the converter holds slide XML documents; otherwise
            // slideXml stays null. The slide index is 1-based, hence the minus 1.
            if (shapeConverter.GetConversionContext().GetConverter().GetSlideXmlDocuments().Count > 0)
            {
                this.slideXml = shapeConverter.GetConversionContext().GetConverter().GetSlideXmlDocuments()[shapeConverter.GetConversionContext().GetSlideIndex() - 1];
            }
            this.isPptxPackage = shapeConverter.GetConversionContext().GetConverter().GetIsPptxPackage();
            this.temporaryFiles = shapeConverter.GetConversionContext().GetConverter().GetTempFiles();
        }

        internal static readonly string DefaultSymbolFontName = "Arial";

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ConvertParagraphs()
        {
            // Any failure is rethrown as a plain Exception that keeps only the original message.
            try
            {
                int paragraphIndex = 1;
                PowerPoint.TextRange paragraph;
                string convertedText = string.Empty;
                // Stops once the text of the paragraphs visited covers the whole range.
                // rtlMarkCount is passed by ref to the BulletFormatter calls that insert
                // right-to-left marks into Hebrew text, and it is subtracted so those marks are
                // not counted as text still to convert. textRange.Text is read again on every pass
                // because those calls change it.
                while (convertedText.Length < this.textRange.Text.Length - this.rtlMarkCount)
                {
                    paragraph = this.textRange.Paragraphs(paragraphIndex, 1);
                    // ConvertLine and ConvertRun read currentParagraph for bullet placement and
                    // run height, so it must be set before ConvertParagraph runs.
                    this.currentParagraph = paragraph;
                    string paragraphText = paragraph.Text;
                    // An empty paragraph is not converted, but the index still advances and its
                    // text still counts toward the loop bound.
                    if (paragraphText != string.Empty)
                    {
                        ConvertParagraph(paragraph, paragraphIndex);
                        System.Diagnostics.Trace.WriteLine("Converted paragraph : " + paragraph);
                        // The group count follows the last converted paragraph index, so skipped
                        // empty paragraphs are still included in the count.
                        this.movieWriter.SetGroupCount(paragraphIndex);
                    }
                    convertedText += paragraphText;
                    paragraphIndex++;
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConvertParagraph(PowerPoint.TextRange paragraph, int paragraphIndex)
        {
            PowerPoint.TextRange line;
            int lineIndex = 1;
            // paragraphText is captured before any Hebrew rewriting and is the target the line
            // loop must reach.
            string paragraphText = paragraph.Text;
            string convertedText = string.Empty;
            System.Diagnostics.Trace.WriteLine("\nLanguageID is : " + paragraph.LanguageID);
            // For Hebrew paragraphs, marks are added around trailing punctuation and written back
            // into the slide with the final carriage return removed. The added marks are counted
            // into rtlMarkCount.
            if (paragraph.LanguageID == MsoLanguageID.msoLanguageIDHebrew)
            {
                System.Diagnostics.Trace.WriteLine("Input text : " + paragraph.Text);
                paragraphText = BulletFormatter.MarkTrailingPunctuation(paragraph.Text, ref rtlMarkCount);
                System.Diagnostics.Trace.WriteLine("Text after adding RTL marks : " + paragraphText);
                paragraph.Text = paragraphText.TrimEnd('\r');
            }
            // lineBounds holds the paragraph box converted by ToTwips. SetupEditText attaches it
            // to every element built for this paragraph.
            this.lineBounds = new NodeComparer(NumericHelper.ToTwips(paragraph.BoundLeft),
                                               NumericHelper.ToTwips(paragraph.BoundTop),
                                               NumericHelper.ToTwips(paragraph.BoundLeft + paragraph.BoundWidth),
                                               NumericHelper.ToTwips(paragraph.BoundTop + paragraph.BoundHeight));
            string lineText = "";
            // Lines are fetched one by one until the concatenated line text equals the paragraph
            // text.
            while (paragraphText != convertedText)
            {
                line = paragraph.Lines(lineIndex, 1);
                lineText = line.Text;
                // For a bulleted Hebrew paragraph, each line is reformatted in the slide.
                // paragraphText is then reset to that line's new text, and the loop ends when the
                // accumulated text matches it.
                if (paragraph.LanguageID == MsoLanguageID.msoLanguageIDHebrew && paragraph.ParagraphFormat.Bullet.Type != Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNone)
                {
                    line.Text = BulletFormatter.FormatBulletText(line, ref rtlMarkCount);
                    lineText = line.Text;
                    paragraphText = line.Text;
                }
                // Lines that are empty or only a line break are skipped. lineCounter is
                // incremented only for lines actually converted, and it keeps counting across
                // paragraphs.
                if (lineText != string.Empty && lineText.CompareTo("\r\n") != 0 && lineText != "\r")
                {
                    System.Diagnostics.Trace.WriteLine("Converted line : " + line.Text);
                    this.ConvertLine(line, paragraphIndex, lineIndex, ++lineCounter);
                }
                convertedText += lineText;
                lineIndex++;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConvertLine(PowerPoint.TextRange line, int paragraphIndex, int lineIndex, int lineNumber)
        {
            int bulletWidth = 0;
            // The baseline is placed from the metrics of the largest font on the line, so mixed
            // sizes share one baseline.
            lineFont = FontHelper.GetLargestFont(line);
            FontHelper.FontMetrics lineMetrics = new FontHelper.FontMetrics(lineFont);
            // Example: with BoundTop 100, CellAscent 10 and ExternalLeading 2, the baseline starts
            // at 112 points.
            baseline = (float)(line.BoundTop + (lineMetrics.CellAscent + lineMetrics.ExternalLeading));

            // SpaceBefore is subtracted on every line except the first line of a paragraph after
            // the first one.
            if ((lineIndex != 1) || (paragraphIndex == 1))
            {
                baseline -= line.ParagraphFormat.SpaceBefore;
            }

            // When the external leading is at least the descent, the difference is taken off. For
            // example, leading 4 and descent 3 lower the value by 1. The result is converted with
            // ToTwips, and the frame's top margin is added.
            if (lineMetrics.ExternalLeading >= lineMetrics.CellDescent)
            {
                baseline -= lineMetrics.ExternalLeading - lineMetrics.CellDescent;
            }

            baseline = shape.TextFrame.MarginTop + NumericHelper.ToTwips(baseline);

            System.Diagnostics.Trace.WriteLine(string.Format("Bullet type is : {0}", line.ParagraphFormat.Bullet.Type));
            // A bullet is drawn only on the first line of a paragraph, only when that line is not
            // a bare carriage return, and never for Hebrew lines.
            if ((line.ParagraphFormat.Bullet.Type != Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNone) && (lineIndex == 1) && (line.Text != "\r") && (line.LanguageID != Microsoft.Office.Core.MsoLanguageID.msoLanguageIDHebrew))
            {
                PowerPoint.TextRange firstRun = line.Runs(1, 1);
                int bulletLeft = NumericHelper.ToTwips(this.shape.Left + this.shape.TextFrame.MarginLeft);
                int bulletHeight = NumericHelper.ToTwips(line.BoundHeight);
                PowerPoint.BulletFormat bulletFormat = line.ParagraphFormat.Bullet;
                string bulletFontName = FontHelper.GetBulletFontName(bulletFormat, line);
                string bulletText = string.Empty;
                // The bullet uses the first run's text colour when UseTextColor is true, and the
                // bullet font's own colour otherwise.
                PowerPoint.ColorFormat bulletColor = (line.ParagraphFormat.Bullet.UseTextColor == Microsoft.Office.Core.MsoTriState.msoTrue) ?
                    line.Runs(1, 1).Font.Color : line.ParagraphFormat.Bullet.Font.Color;

                System.Drawing.Font bulletFont;
                switch (line.ParagraphFormat.Bullet.Type)
                {
                    // For a character bullet, a negative bullet font size falls back to the first
                    // run's font size.
                    case PowerPoint.PpBulletType.ppBulletUnnumbered:
                        bulletText = ((char)line.ParagraphFormat.Bullet.Character).ToString();
                        bulletFont = FontHelper.CreateFont(bulletFormat.Font, (int)((bulletFormat.Font.Size >= 0.0f) ? bulletFormat.Font.Size : firstRun.Font.Size));
                        break;
                    case PowerPoint.PpBulletType.ppBulletNumbered:
                    case PowerPoint.PpBulletType.ppBulletMixed:
                        // Numbered and mixed bullets get their label text from the paragraph
                        // format and use the first run's font.
                        bulletText = BulletTextHelper.FormatBulletLabel(line.ParagraphFormat);
                        PowerPoint.Font runFont = line.Runs(1, 1).Font;
                        bulletFont = FontHelper.CreateFont(runFont, (int)((line.Font.Size >= 0.0f) ? line.Font.Size : line.Runs(1, 1).Font.Size));
                        break;
                    // Picture bullets and any other type get no font here; the picture case is
                    // handled in the second switch.
                    default:
                        bulletFont = null;
                        break;
                }
                // The bullet's left edge is found differently for PowerPoint 2007 and 2010
                // installs, using TextFrame2's ruler, than for other versions.
                if (FenviTecConverter.installedVersion == ConverterVersion.PowerPoint2007 ||
                    FenviTecConverter.installedVersion == ConverterVersion.PowerPoint2010)
                {
                    // bulletOffset is 0.18 × 15 = 2.7 and is nonzero, so the final left edge in
                    // this branch is the first run's BoundLeft minus 27 points, converted with
                    // ToTwips.
                    float bulletOffset = 0.18f * 15;
                    var textFrame2 = shape.TextFrame2;
                    var rulerLevel = textFrame2.Ruler.Levels.Item(line.IndentLevel);
                    double diff = Math.Abs(Math.Abs(rulerLevel.LeftMargin) - Math.Abs(rulerLevel.FirstMargin));
                    diff = 17;
                    if (diff != 0)
                        bulletLeft = NumericHelper.ToTwips(currentParagraph.BoundLeft - (int)diff);
                    else
                        bulletLeft += NumericHelper.ToTwips(shape.TextFrame.Ruler.Levels[line.IndentLevel].FirstMargin);

                    if (bulletOffset != 0)
                        bulletLeft = NumericHelper.ToTwips(line.Runs(1, 1).BoundLeft - bulletOffset * 10);
                }
                else
                {
                    var textFrame = shape.TextFrame;
                    var rulerLevel = textFrame.Ruler.Levels[line.IndentLevel];
                    // The hanging indent is the ruler's LeftMargin minus its FirstMargin. Example:
                    // 36 and 0 give 36, so with a paragraph BoundLeft of 100 the bullet sits at
                    // ToTwips(64). A zero indent instead adds the first margin to the shape's left
                    // plus its left margin.
                    float indent = rulerLevel.LeftMargin - rulerLevel.FirstMargin;
                    if (indent != 0)
                        bulletLeft = NumericHelper.ToTwips(currentParagraph.BoundLeft - indent);
                    else
                        bulletLeft += NumericHelper.ToTwips(shape.TextFrame.Ruler.Levels[line.IndentLevel].FirstMargin);

                    // A numbered bullet with a negative first margin is placed 17 points (0.2 ×
                    // 85) left of the first run.
                    if (shape.TextFrame.Ruler.Levels[line.IndentLevel].FirstMargin < 0f &&
                        (line.ParagraphFormat.Bullet.Type == PpBulletType.ppBulletNumbered))
                    {
                        float numberOffset = (float)(0.2 * 85);
                        bulletLeft = NumericHelper.ToTwips(line.Runs(1, 1).BoundLeft - (int)numberOffset);
                    }
                }
                switch (line.ParagraphFormat.Bullet.Type)
                {
                    case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletMixed:
                    case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletUnnumbered:
                    case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered:
                        // The bullet text is measured with the unscaled bullet font. The drawn
                        // font is then resized to the run size times RelativeSize; for example, 20
                        // × 0.8 gives 16 points.
                        var size = System.Windows.Forms.TextRenderer.MeasureText(bulletText, bulletFont);
                        bulletWidth = NumericHelper.J5Nf4iR7q(size.Width);
                        float bulletSize = firstRun.Font.Size * firstRun.ParagraphFormat.Bullet.RelativeSize;
                        if (bulletFont != null)
                        {
                            System.Drawing.Font scaledBulletFont = null;
                            // Character bullets are drawn in regular style, while number labels
                            // keep the style of the font they came from.
                            if (line.ParagraphFormat.Bullet.Type == PpBulletType.ppBulletUnnumbered)
                                scaledBulletFont = new System.Drawing.Font(bulletFont.Name, bulletSize, FontStyle.Regular);
                            else
                                scaledBulletFont = new System.Drawing.Font(bulletFont.Name, bulletSize, bulletFont.Style);

                            FontHelper.FontMetrics bulletMetrics = new FontHelper.FontMetrics(scaledBulletFont);
                            // The bullet top is the baseline minus the scaled font's ascent. The
                            // rectangle values are divided by 20, so a left of 1440 becomes 72.
                            int bulletTop = (int)(baseline - (NumericHelper.ToTwips(bulletMetrics.CellAscent)));
                            System.Drawing.Rectangle bulletRect = new System.Drawing.Rectangle(bulletLeft / 20, bulletTop / 20, bulletWidth / 20, (bulletHeight / 20));

                            this.AddTextElement(firstRun, bulletRect, scaledBulletFont, bulletColor,
                                bulletFontName, bulletText, paragraphIndex, bulletWidth, false, true);
                        }
                        break;
                    case Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletPicture:
                        // BulletPictureCount is passed along, and raised after each picture is
                        // added, so each picture bullet gets its own index. An empty path means no
                        // picture is drawn.
                        string picturePath = BulletTextHelper.GetBulletImagePath(firstRun.ParagraphFormat, shapeConverter.GetConversionContext().BulletPictureCount, temporaryFiles);

                        if (picturePath != string.Empty)
                        {
                            // Вставим изображение маркера списка вместо обычного значка
                            System.Drawing.Image picture = System.Drawing.Image.FromFile(picturePath);
                            // An image whose raw format matches gifFormatGuid is saved again as
                            // PNG in a new temporary file, and that file is used from then on.
                            if (picture.RawFormat.Guid == gifFormatGuid)
                            {
                                var newImageName = temporaryFiles.GetNewName();
                                picture.Save(newImageName, System.Drawing.Imaging.ImageFormat.Png);
                                picture = System.Drawing.Image.FromFile(newImageName);
                                picturePath = newImageName;
                            }

                            // The picture height in points comes from its pixel height and
                            // horizontal resolution.
                            int pictureHeight = System.Convert.ToInt32(MathHelper.PixelsToPoints(picture.Size.Height, picture.HorizontalResolution));
                            int pictureLeft = NumericHelper.ScaleTwips(bulletLeft);
                            int pictureTop = NumericHelper.ScaleTwips(System.Convert.ToInt32(baseline));
                            FontHelper.FontMetrics pictureBulletMetrics = new FontHelper.FontMetrics(FontHelper.CreateFont(line.ParagraphFormat.Bullet.Font, line.Characters(1, 1).Font.Size * line.ParagraphFormat.Bullet.RelativeSize));

                            float pictureScale;
                            // pictureScale is the bullet glyph's height divided by the picture
                            // height. The formula for the glyph height depends on whether the
                            // line's external leading is below its descent.
                            if (lineMetrics.ExternalLeading < lineMetrics.CellDescent)
                                pictureScale = (pictureBulletMetrics.CellAscent - pictureBulletMetrics.CellDescent) / (float)pictureHeight;
                            else
                                pictureScale = (pictureBulletMetrics.Scale - pictureBulletMetrics.CellDescent - pictureBulletMetrics.InternalLeading) / (float)pictureHeight;
                                
                            // The top is raised by the scaled picture height so the picture sits
                            // on the baseline.
                            pictureTop -= System.Convert.ToInt32(pictureHeight * pictureScale);

                            // The position is divided by pictureScale because the shape's matrix
                            // later scales by the same factor. Example: with scale 0.5 and left
                            // 200, the rectangle uses 400, which scales back to 200.
                            System.Drawing.Rectangle imgRect =
                            new System.Drawing.Rectangle(System.Convert.ToInt32(pictureLeft / pictureScale),
                                                         System.Convert.ToInt32(pictureTop / pictureScale),
                                                         picture.Width, picture.Height);

                            BitmapShape bulletShape = new BitmapShape(BitmapKind.Default,
                                shapeConverter.GetIdSource(), imgRect, picturePath, true);
                            bulletShape.E5Kryth5gw(new TransformMatrix());

                            bulletShape.RRAznZ0eK().Scale(pictureScale, pictureScale);
                            this.movieWriter.GetChildren().Add(bulletShape);

                            shapeConverter.GetConversionContext().BulletPictureCount++;
                        }
                        break;
                    default:
                        break;
                }
            }
            // Runs are fetched one at a time until their joined text equals the line text. Runs
            // holding only carriage returns are not converted.
            int runIndex = 1;
            int runLength = 1;
            string convertedText = string.Empty;
            bool hasMoreRuns = true;
            while (hasMoreRuns)
            {
                PowerPoint.TextRange run = line.Runs(runIndex, runLength);
                convertedText += run.Text;
                if (line.Text == convertedText)
                {
                    hasMoreRuns = false;
                }

                if (run.Text.Replace("\r", string.Empty).Length != 0)
                {
                    System.Diagnostics.Trace.WriteLine("Converted runRange : " + run);
                    // bulletWidth is passed as the text width argument, and it stays 0 on lines
                    // without a text bullet.
                    ConvertRun(run, paragraphIndex, bulletWidth);
                }
                runIndex++;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private float GetParagraphIndent(int paragraphIndex)
        {
            try
            {
                // Looks up the a:pPr element of the paragraph at this position inside the slide
                // shape whose cNvPr name equals this shape's name, using the DrawingML (a) and
                // PresentationML (p) namespaces.
                XPathNavigator navigator = slideXml.CreateNavigator();
                XPathExpression expression = XPathExpression.Compile(
                    "/p:sld/p:cSld/p:spTree/p:sp[./p:nvSpPr/p:cNvPr[@name=\"" +
                    shape.Name +
                    "\"]]/p:txBody/a:p[position()=" +
                    paragraphIndex + "]/a:pPr");
                if (navigator != null)
                {
                    XmlNamespaceManager namespaceManager = new XmlNamespaceManager(navigator.NameTable);
                    namespaceManager.AddNamespace("a", "http://schemas.openxmlformats.org/drawingml/2006/main");
                    namespaceManager.AddNamespace("p", "http://schemas.openxmlformats.org/presentationml/2006/main");
                    expression.SetContext(namespaceManager);
                }
                if (navigator != null)
                {
                    XPathNavigator paragraphProperties = navigator.SelectSingleNode(expression);
                    if (paragraphProperties != null)
                    {
                        // A missing indent attribute makes the conversion throw, which is caught,
                        // so indent stays 0.
                        float indent = 0f;
                        try
                        {
                            indent = Convert.ToSingle(paragraphProperties.GetAttribute("indent", string.Empty));
                        }
                        catch
                        {
                        }
                        // The XML indent is negated and divided by a fixed factor. Any failure in
                        // the lookup, including a null slideXml, makes the method return 0.
                        float indentInPoints = (-indent) / (127464.23f);
                        return indentInPoints;
                    }
                }
            }
            catch
            {
            }

            return 0f;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConvertRun(PowerPoint.TextRange run, int paragraphIndex, int textWidth)
        {
            // currentRun is read later by AddTextElement when it applies a hyperlink.
            this.currentRun = run;
            PowerPoint.Font runFont = run.Font;
            // Ampersands are escaped first so the entities produced by the later replacements are
            // not escaped a second time.
            string text = run.Text.Replace("&", "&amp;").Replace("<", "&lt;").
                               Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;");

            if (IsComplexScriptLanguage(run.LanguageID))
            {                
                text = ComplexScriptHelper.ConvertRightToLeft(text);
            }

            // Text in the master title, footer and date shapes is replaced. The title gets the
            // current slide's link name, the footer gets the formatted slide number, and the date
            // shape gets the slide's note name.
            if (shape == shapeConverter.GetConversionContext().GetConverter().GetMasterTitleShape())
            {
                text = shapeConverter.GetConversionContext().GetConverter().GetSlideLinkNames()[shapeConverter.GetConversionContext().GetSlideIndex() - 1];
            }
            else if (shape == shapeConverter.GetConversionContext().GetConverter().GetMasterFooterShape())
            {
                text = shapeConverter.GetConversionContext().GetConverter().GetSlideMasterHelper().Format(shapeConverter.GetConversionContext().GetSlideNumber()).
                          ToString();
            }
            else if (shape == shapeConverter.GetConversionContext().GetConverter().GetMasterDateShape())
            {
                text = shapeConverter.GetConversionContext().GetConverter().GetSlideNoteNames()[shapeConverter.GetConversionContext().GetSlideIndex() - 1];
            }

            // The run rectangle takes its height from the whole paragraph, not from the run.
            Rectangle runRect = new Rectangle((int)run.BoundLeft, (int)run.BoundTop,
                                                (int)run.BoundWidth, (int)currentParagraph.BoundHeight);

            System.Drawing.Font gdiFont;
            if (run.Font.Subscript == MsoTriState.msoTrue || run.Font.Superscript == MsoTriState.msoTrue)
            {
                // Subscript and superscript text is drawn at 15/22 of the run size; for example,
                // 22 points becomes 15.
                gdiFont = FontHelper.CreateFont(runFont, (runFont.Size * 15f) / 22f);
            }
            else
            {
                gdiFont = FontHelper.CreateFont(runFont);
            }

            var fontName = gdiFont.Name;

            // For Arabic or Hebrew runs, the font name comes from the complex-script font name
            // rather than the GDI font.
            if (IsComplexScriptLanguage(run.LanguageID))
            {
                fontName = run.Font.NameComplexScript;
                System.Diagnostics.Trace.WriteLine("Fontname is got from NameComplexScript property ");
            }

            System.Diagnostics.Trace.WriteLine("Font name : " + fontName);
            this.AddTextElement(run, runRect, gdiFont, runFont.Color, fontName, text, paragraphIndex, textWidth, true, false);
        }

        /// <summary>
        /// Проверяет язык для правит написания
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static bool IsComplexScriptLanguage(Microsoft.Office.Core.MsoLanguageID language)
        {
            // Returns true for Hebrew and for the Arabic language IDs listed below; every other
            // language returns false.
            switch (language)
            {
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabic:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicAlgeria:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicBahrain:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicEgypt:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicIraq:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicJordan:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicKuwait:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicLebanon:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicLibya:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicMorocco:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicOman:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicQatar:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicSyria:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicTunisia:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicUAE:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDArabicYemen:
                case Microsoft.Office.Core.MsoLanguageID.msoLanguageIDHebrew:
                    return true;
                default:
                    return false;
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddTextElement(PowerPoint.TextRange range, Rectangle bounds, System.Drawing.Font font, 
            PowerPoint.ColorFormat color,
            string fontName, string text, int paragraphIndex, int textWidth, 
            bool isRun, bool isBullet)
        {
            int height = NumericHelper.J5Nf4iR7q(bounds.Height);
            int fieldHeight = 0;
            int left = NumericHelper.J5Nf4iR7q(bounds.Left);
            int top = NumericHelper.J5Nf4iR7q(bounds.Top);

            // For subscript and superscript, the top moves by (ascent + descent × sign of offset)
            // × BaselineOffset. Example: ascent 10, descent 3 and offset 0.3 give 3.9 points
            // upward, while offset -0.25 gives (10 − 3) × -0.25 = -1.75, which moves the text
            // down.
            if (range.Font.Subscript == MsoTriState.msoTrue
                || range.Font.Superscript == MsoTriState.msoTrue)
            {
                FontHelper.FontMetrics runMetrics = new FontHelper.FontMetrics(
                    FontHelper.CreateFont(range.Font));
                top -=
                    NumericHelper.ToTwips((runMetrics.CellAscent +
                                            (runMetrics.CellDescent * 
                                                Math.Sign(range.Font.BaselineOffset))) *
                                            range.Font.BaselineOffset);
            }

            // The field height is the bounds height plus the frame's bottom margin when the font
            // has a size, and never less than the bounds height.
            if (font.Size > 0.0f)
            {
                fieldHeight = NumericHelper.ToTwips(bounds.Height + shape.TextFrame.MarginBottom);
            }

            if (fieldHeight < height)
            {
                fieldHeight = height;
            }

            // Vertical tab characters, used as soft line breaks in the text, become newlines in
            // the HTML.
            string html = text.Replace("\u000B", "\n");
            if (font.Bold)
            {
                html = string.Format("<b>{0}</b>", html);
            }

            if (font.Italic)
            {
                html = string.Format("<i>{0}</i>", html);
            }

            bool isHyperlink = false;

            // Underline and hyperlink markup are applied to runs only, never to bullets. A
            // hyperlink replaces all markup built so far.
            if (isRun)
            {
                if (FontHelper.IsUnderlined(font))
                {
                    html = string.Format("<u>{0}</u>", html);
                }

                isHyperlink = this.ApplyHyperlink(currentRun, ref html);
            }


            PowerPoint.ColorFormat textColor = color;
            FontHelper.FontMetrics metrics = new FontHelper.FontMetrics(FontHelper.CreateFont(range.Font));
            // Text fields are lifted from the baseline by the font's Scale minus its internal
            // leading, and Calibri faces are lifted by their descent as well. Bullets keep their
            // own computed top, so their offset is zero.
            float baselineOffset = metrics.Scale - metrics.InternalLeading;
            if (IsCalibriFont(range.Font))
            {
                baselineOffset -= metrics.CellDescent;
            }

            if (isBullet)
            {
                baselineOffset = 0;
            }

            var fieldTop = (isBullet ? top : (int)baseline) - NumericHelper.ToTwips(baselineOffset);
            float lineWeight = shape.Line.Weight;
            if (lineWeight < 0f)
            {
                lineWeight = 0f;
            }

            // The field is moved up and left by half of the outline weight plus 1; for example,
            // weight 3 gives 2 points. A negative weight counts as 0.
            int borderOffset = NumericHelper.ToTwips((lineWeight + 1f) / 2f);

            // The width is measured again from the final HTML, so the textWidth argument is not
            // used for the rectangle.
            textWidth = NumericHelper.J5Nf4iR7q(System.Windows.Forms.TextRenderer.MeasureText(html, font).Width);
            Rectangle rect = new Rectangle(NumericHelper.ScaleTwips(left - borderOffset), NumericHelper.ScaleTwips(fieldTop - borderOffset),
                NumericHelper.ScaleTwips(textWidth), NumericHelper.ScaleTwips(fieldHeight));

            // The element's colour transform uses the text colour's red, green and blue with alpha
            // 255.
            GroupElement element = new GroupElement(CharacterKind.EditText, this.shapeConverter.GetIdSource(), rect, new ColorTransform(ColorHelper.GetRed(textColor), ColorHelper.GetGreen(textColor), ColorHelper.GetBlue(textColor), 255), paragraphIndex, true);

            // The rotation is applied about the shape's centre: the element is translated to the
            // centre, rotated, and translated back.
            float centerX = this.shape.Left + (this.shape.Width) / 2f;
            float centerY = this.shape.Top + (this.shape.Height) / 2f;

            element.E5Kryth5gw(new TransformMatrix());
            element.RRAznZ0eK().Translate(NumericHelper.ToTwips(centerX), NumericHelper.ToTwips(centerY));
            element.RRAznZ0eK().Rotate(this.rotation);
            element.RRAznZ0eK().Translate(NumericHelper.ToTwips(-centerX), NumericHelper.ToTwips(-centerY));

            if (range.LanguageID == Microsoft.Office.Core.MsoLanguageID.msoLanguageIDHebrew)
            {                
                this.SetupFont(element, font, color, fontName, true);                
                System.Diagnostics.Trace.WriteLine("FontTag is created : GdiFont name : " + font.Name + " ; font from ComplexScript " + fontName);
                this.SetupEditText(element, (ushort)(font.Size * 20), html, isHyperlink, true);
                // For a Hebrew range, a bullet element returns here and is added to neither the
                // children nor the effects.
                if (isBullet)
                    return;
            }
            else
            {
                this.SetupFont(element, font, color, fontName, true);
                System.Diagnostics.Trace.WriteLine("FontTag is created : GdiFont name : " + font.Name + " ; font from ComplexScript " + fontName);
                this.SetupEditText(element, (ushort)(font.Size * 20), html, isHyperlink, true);
            }

            // Bullets are added to the writer's children and runs to its effects.
            if (isBullet)
            {
                this.movieWriter.GetChildren().Add(element);
            }
            else
            {
                this.movieWriter.GetEffects().Add(element);
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupEditText(GroupElement element, ushort fontHeight, string html, bool isHyperlink,
            bool wordWrap)
        {
            // The element's selected flag carries the hyperlink state.
            element.SetIsSelected(isHyperlink);
            element.SetBounds(lineBounds);
            // The font height is the point size times 20; for example, 12 points gives 240.
            element.Shape().SetFontHeight(System.Convert.ToUInt16(fontHeight));
            element.Shape().SetInitialText(html);
            element.Shape().SetHtml(true);
            element.Shape().SetRightMargin((ushort)(shape.TextFrame.MarginRight));
            element.Shape().SetReadOnly(true);
            element.Shape().SetNoSelect(true);
            element.Shape().SetWordWrap(wordWrap);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetupFont(GroupElement element,
                                      System.Drawing.Font font, PowerPoint.ColorFormat color,
                                      string fontName, bool embedGlyphs)
        {
            bool fontFound = false;
            // An existing font entry is reused only when its name and its italic and bold flags
            // all match this font.
            foreach (FontEntry entry in documentFonts.GetFontEntries())
            {
                if (entry.GetName() == fontName)
                {
                    if ((entry.IsItalic() && font.Italic) || ((entry.IsItalic() == false) && (font.Italic == false)))
                    {
                        if ((entry.IsBold() && font.Bold) || ((entry.IsBold() == false) && (font.Bold == false)))
                        {
                            element.SetSprite(entry);
                            element.Shape().SetFontId(entry.CharacterId);
                            element.SetIsActive(true);
                            fontFound = true;
                            break;
                        }
                    }
                }
            }
            // Without a match, a new font entry is built from every character the document uses
            // with this font name. List.Sort works in place on the list returned by
            // GetUsedCharacters, which can be the character set's own list.
            if (fontFound == false)
            {
                element.Sprite().SetName(fontName);
                element.Sprite().SetBold(font.Bold);
                element.Sprite().SetItalic(font.Italic);
                List<char> characters = this.GetUsedCharacters(fontName);
                characters.Sort();
                FontHelper fontHelper = new FontHelper(font, embedGlyphs,
                                                                                      fontName);
                element.Sprite().SetCodePage(fontHelper.GetCodePage());
                element.Sprite().SetLayout(fontHelper.GetLayout());
                if (embedGlyphs)
                {
                    foreach (char character in characters)
                    {
                        // Each glyph is drawn in the text colour at the font's size and style.
                        GeometryBuilder glyph = fontHelper.DrawGlyph(character,
                                                                           Color.FromArgb(
                                                                               ColorHelper.
                                                                                   ToArgb(color.RGB)), false, 0, 0,
                                                                           (int) font.Size, fontName, font.Style);
                        element.Sprite().GetGlyphTable().Add(character,
                                                                           glyph.IblHuUQNI().GetShapeData().QqbnsrHsi());
                        // Only the first record of each glyph is touched, because the loop breaks
                        // after one pass. It becomes the glyph's opening record: it selects fill
                        // style 0 = 1 and moves nowhere (Int32.MinValue marks the unset pen
                        // position, which is not written without the MoveTo flag).
                        foreach (GlyphRecord record in glyph.IblHuUQNI().GetShapeData().QqbnsrHsi())
                        {
                            if (record is MoveRecord)
                            {
                                ((MoveRecord) record).SetFlags(MoveRecord.FillStyle0Flag);
                                ((MoveRecord) record).SetMoveX(Int32.MinValue);
                                ((MoveRecord) record).SetMoveY(Int32.MinValue);
                            }
                            break;
                        }
                        // Each glyph also gets an advance width and an empty bounds entry, so the
                        // glyph, advance and bounds tables stay the same length.
                        element.Sprite().GetAdvanceTable().Add((short) fontHelper.GetAdvance(character));
                        element.Sprite().GetBoundsTable().Add(new NodeComparer());
                    }
                }

                // The new entry is added to DocumentFonts, so later runs with the same name, bold
                // and italic flags reuse it.
                documentFonts.GetFontEntries().Add(element.Sprite());
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ApplyHyperlink(PowerPoint.TextRange range, ref string html)
        {
            bool isHyperlink = false;
            string linkHtml = range.Text;
            // A run counts as a hyperlink when its click action is a hyperlink or is mixed.
            if (range.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Action == PowerPoint.PpActionType.ppActionHyperlink ||
                range.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Action == PowerPoint.PpActionType.ppActionMixed)
            {
                isHyperlink = true;
                // The link target is the hyperlink address, or the run text when the address is
                // null, and both are escaped. The run text is escaped again here because the HTML
                // built by the caller is discarded.
                string url = EscapeHtml(range.ActionSettings[PowerPoint.PpMouseActivation.ppMouseClick].Hyperlink.Address ?? range.Text);
                string linkText = EscapeHtml(range.Text);
                PowerPoint.Font linkFont = range.Font;
                if (linkFont.Bold == MsoTriState.msoTrue)
                {
                    linkText = string.Format("<b>{0}</b>", linkText);
                }

                if (linkFont.Italic == MsoTriState.msoTrue)
                {
                    linkText = string.Format("<i>{0}</i>", linkText);
                }

                // Link text is always underlined and coloured with the master colour scheme's
                // second accent, whatever the run's own colour.
                linkText = string.Format("<u>{0}</u>", linkText);
                linkText = string.Format("<font color='{0}'>{1}</font>", ColorHelper.ToHtml(master.ColorScheme[PowerPoint.PpColorSchemeIndex.ppAccent2].RGB), linkText);

                linkHtml = String.Format("<a href='{0}'>{1}</a>", url, linkText);
            }

            if (isHyperlink)
            {
                html = linkHtml;
            }

            return isHyperlink;
        }

        private static string EscapeHtml(string value)
        {
            // Null input gives an empty string. Ampersands are replaced first so the entities
            // added afterwards keep their ampersands.
            if (value == null)
                return string.Empty;
            return value.Replace("&", "&amp;").Replace("<", "&lt;").
                         Replace(">", "&gt;").Replace("'", "&apos;").Replace("\"", "&quot;");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<char> GetUsedCharacters(string fontName)
        {
            List<char> characters = new List<char>();
            // Returns the character list of the first character set with this font name, or a new
            // empty list when none matches.
            foreach (FontCharacterSet characterSet in documentFonts.GetCharacterSets())
            {
                if (characterSet.FontName == fontName)
                {
                    characters = characterSet.Characters;
                    break;
                }
            }
            return characters;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsCalibriFont(PowerPoint.Font font)
        {
            if (IsCalibriFont(FontHelper.CreateFont(font)))
                return true;
                
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static Boolean IsCalibriFont(System.Drawing.Font font)
        {
            // The name test ignores case and matches any name containing it, such as a "Calibri
            // Light" face.
            if (font.Name.ToUpper().Contains("CALIBRI"))
            {
                return true;
            }
            return false;
        }
       

        /// <summary>
        /// Null when the converter has no slide XML documents.
        /// </summary>
        private readonly System.Xml.XmlDocument slideXml;
        /// <summary>
        /// Replaced for each paragraph in ConvertParagraph and attached to every element of that
        /// paragraph.
        /// </summary>
        private NodeComparer lineBounds;
        private PowerPoint.TextRange currentRun;

        internal const string DefaultFontName = "MS Sans Serif";
        private readonly bool isPptxPackage;
        private readonly ShapeConverter shapeConverter;
        private readonly SwfMovieWriter movieWriter;
        private readonly PowerPoint.Shape shape;
        private readonly DocumentFonts documentFonts;
        private readonly Microsoft.Office.Interop.PowerPoint.Master master;
        private readonly Microsoft.Office.Interop.PowerPoint.TextRange textRange;
        /// <summary>
        /// Set by ConvertLine for each line and read by AddTextElement as the top reference for run
        /// fields.
        /// </summary>
        private float baseline;
        private System.Drawing.Font lineFont;
        private int lineCounter = 0;
        /// <summary>
        /// Set by ConvertParagraphs before each paragraph is converted.
        /// </summary>
        private PowerPoint.TextRange currentParagraph;
        /// <summary>
        /// Compared with an image's RawFormat GUID to decide whether a picture bullet is saved
        /// again as PNG.
        /// </summary>
        private static readonly System.Guid gifFormatGuid = new System.Guid("b96b3cb0-0728-11d3-9d7b-0000f81ef32e");
        private readonly TemporaryFiles temporaryFiles;
        private readonly float rotation;
        /// <summary>
        /// Grows as right-to-left marks are inserted and reduces the length bound in
        /// ConvertParagraphs.
        /// </summary>
        private int rtlMarkCount = 0;
    }
}
