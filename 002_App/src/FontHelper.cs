/*
 * Resolves a font name to a TrueType file through the Windows font registry, loads it, and turns
 * characters into outline shapes and advances measured in half font units. A FontHelper either
 * loads its file at construction (embedded) or only settles the name and leaves the path null, so
 * the first DrawGlyph, GetAdvance or LoadedFont read loads it. Callers record the characters they
 * use with AddChar or AddChars and read them back with GetUsedChars. Static helpers pick names and
 * build System.Drawing fonts from PowerPoint text, FontUnicodeRanges asks GDI which characters a
 * font covers, and the metric structs convert family design units to points.
 */
#region Using Directives
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Tree.Entries;
using Tree.Headers;
using EndShapes;
using rjJaJMAc3JMGa8Efmvi;
using ZDlyGFHDLIyIC3Mnub4;
#endregion


#region FontHelper
internal class FontHelper
{
    private const double GlyphScale = 0.5;
    /// <summary>
    /// Font tried for a character the chosen font has no glyph for. It is set once by the static
    /// constructor and shared by every instance.
    /// </summary>
    private static TrueTypeFont fallbackFont = null;
    /// <summary>
    /// Matches Office theme font references such as "+mn-lt" or "+mj-ea" anywhere in a name;
    /// GetFontName and GetBulletFontName replace such names because they are not real family names.
    /// </summary>
    private static Regex themeFontPattern = null;
    /// <summary>
    /// Family names of the installed fonts, filled once by the static constructor. CreateFont swaps
    /// in another font when a name is not in this list.
    /// </summary>
    internal static List<string> InstalledFontNames = new List<string>();
    /// <summary>
    /// Full path of the chosen font file. ResolveSystemFont ends by setting it to null, which
    /// DrawGlyph reads as "file not loaded yet".
    /// </summary>
    private string fontFilePath;
    internal Font SourceFont; 
    internal bool Embedded = true; 
    /// <summary>
    /// The characters recorded for this font, kept as keys whose values are always 1. The main
    /// constructor seeds it with a space.
    /// </summary>
    internal Hashtable UsedChars = null; 
    /// <summary>
    /// Set at the very start of LoadEmbeddedFont, so LoadedFont runs the loader at most once, even
    /// when that load throws.
    /// </summary>
    private bool fontLoaded;
    private TrueTypeFont trueTypeFont;
    internal string FontName;
    private int scaledSize;
    /// <summary>
    /// Set when no file is found for the full Bold/Italic name but the source font is italic;
    /// DrawGlyph then slants the outline instead.
    /// </summary>
    private bool simulateItalic;

    /// <summary>
    /// Runs once, before the first use of the type. Any exception in these steps is rethrown as a
    /// plain Exception that carries only the message, so the type fails to initialize.
    /// </summary>
    static FontHelper()
    {
        try
        {
            fallbackFont = TrueTypeFont.Load(Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", "ARIALUNI.TTF"));
            // A plus sign, "mj" or "mn", a hyphen and two lowercase letters.
            themeFontPattern = new Regex(@"\+(mj|mn)\-[a-z]{2}");
            FontFamily[] fonts = new System.Drawing.Text.InstalledFontCollection().Families;
            foreach (FontFamily family in fonts)
                InstalledFontNames.Add(family.Name);
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    #region Properties
    /// <summary>
    /// Loads the file on the first read when no load has started yet. After that it returns
    /// whatever the load left, which may be null.
    /// </summary>
    internal TrueTypeFont LoadedFont
    {
        get
        {
            if (!this.fontLoaded)
            {
                this.LoadEmbeddedFont();
            }
            return this.trueTypeFont;
        }
    }
    /// <summary>
    /// Half of the font's ascent, to match the halved outline coordinates: an ascent of 2000 font
    /// units gives 1000. Zero when no font is loaded.
    /// </summary>
    internal short Ascent
    {
        get
        {
            if (this.LoadedFont != null)
            {
                return (short)(this.LoadedFont.Ascent / 2);
            }
            return 0;
        }
    }
    /// <summary>
    /// The font stores descent as a negative number, so the value is halved and made positive: -400
    /// gives 200.
    /// </summary>
    internal short Descent
    {
        get
        {
            if (this.LoadedFont != null)
            {
                return Math.Abs((short)(this.LoadedFont.Descent / 2));
            }
            return 0;
        }
    }
    /// <summary>
    /// A fixed leading of 120 whenever a font is loaded. It is not read from the font file.
    /// </summary>
    internal short LineGap
    {
        get
        {
            if (this.LoadedFont != null)
            {
                return 120;
            }
            return 0;
        }
    }
    internal ArrayList FontDirectories = new ArrayList();
    /// <summary>
    /// Name looked up when no file is found for the requested font. Arial.ttf in the Windows font
    /// folder is the last resort after it.
    /// </summary>
    internal string DefaultFontName = "Arial";

    /// <summary>
    /// The layout of the font for the movie's font entry: ascent, descent and leading, in the same
    /// halved units as the glyph outlines and advances.
    /// </summary>
    internal FontLayout GetLayout()
    {
        return new FontLayout(this.Ascent, this.Descent, this.LineGap);
    }
    /// <summary>
    /// The code page of the character codes the font entry stores. Glyphs are stored under their
    /// UTF-16 characters, so this is Unicode (1200), unless the font has only a symbol map, whose
    /// codes belong to the symbol code page (42).
    /// </summary>
    internal int GetCodePage()
    {
        if (this.LoadedFont != null && this.LoadedFont.IsSymbolFont)
        {
            return 42;
        }
        return 1200;
    }
    #endregion

    // .ctor
    #region Constructors
    internal FontHelper(Font font, bool embed, string fontFamilyName)
    {
        this.SourceFont = font;
        this.FontName = fontFamilyName;
        // The point size scaled by 5.5 and truncated: a 12 pt font gives 66.
        this.scaledSize = (int)(font.Size * 5.5);
        this.Embedded = embed;
        this.UsedChars = new Hashtable();
        // A space is always in the set, so the font entry holds at least that glyph.
        this.UsedChars.Add(' ', 1);

        // An embedded font loads its file now. Otherwise only the name and the italic simulation
        // are settled, and the file loads when the first glyph is drawn.
        if (this.Embedded)
        {
            this.LoadEmbeddedFont();
        }
        else
        {
            this.ResolveSystemFont();
        }
    }
    /// <summary>
    /// Loads the given TrueType file directly, without the registry search. FontName, SourceFont
    /// and UsedChars stay unset, and an empty or missing path throws.
    /// </summary>
    internal FontHelper(string fontFileName)
    {
        try
        {
            this.Embedded = true;
            this.fontFilePath = fontFileName;
            if (this.fontFilePath == "" || !File.Exists(this.fontFilePath))
            {
                throw new Exception("Can't find Font file: " + this.fontFilePath);
            }
            this.trueTypeFont = TrueTypeFont.Load(this.fontFilePath);
            // Marks the font as loaded so that LoadedFont does not run the registry search later.
            this.fontLoaded = true;
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
    #endregion


    #region FontMetricsHeader
    /// <summary>
    /// True only when a font object is held and it reports itself valid. A non-embedded helper
    /// returns false until something triggers the load.
    /// </summary>
    internal bool HasMetrics()
    {
        return this.trueTypeFont != null && this.trueTypeFont.IsValid();
    }
    #endregion

    #region EmbeddedFont
    internal bool IsEmbedded
    {
        get { return this.Embedded; }
    }
    /// <summary>
    /// Switching to embedded loads the file at once. Switching off keeps the loaded font and only
    /// clears the flag, and setting the current value does nothing.
    /// </summary>
    internal  bool EmbedFont
    {
        set
        {
            if (this.Embedded != value)
            {
                if (value)
                {
                    this.LoadEmbeddedFont();
                }
                this.Embedded = value;
            }
        }
    }// end of EmbeddedFont

    #endregion

    #region iniFont'sDirectory
    /// <summary>
    /// Picks a font file by trying, in order: the name with Bold and Italic suffixes, the name with
    /// Bold only or plain, a partial registry match, the default name, and finally Arial.ttf in the
    /// Windows font folder. It then loads that file. Each step runs only when the path left by the
    /// earlier steps is not an existing file. Every failure is rethrown as a plain Exception
    /// carrying only the message.
    /// </summary>
    private void LoadEmbeddedFont()
    {
        try
        {
            this.fontLoaded = true;
            string styledName;
            styledName = this.FontName;

            // A fixed set of names, and any name that holds either of two given characters after
            // its first position, are all replaced by "MS Gothic" before the lookup.
            if (this.FontName.ToLower().Trim() == "１".ToLower().Trim() || this.FontName.ToLower().Trim().IndexOf("ｼ") > 0 || this.FontName.ToLower().Trim().IndexOf("シ") > 0 ||
                this.FontName.ToLower().Trim() == "HGSｺﾞｼｯｸM".ToLower().Trim() ||
                this.FontName.ToLower().Trim() == "HGPｺﾞｼｯｸE".ToLower().Trim() ||
                this.FontName.ToLower().Trim() == "HGｺﾞｼｯｸM".ToLower().Trim() ||
                this.FontName.ToLower().Trim() == "ＭＳ 明朝".ToLower().Trim() ||
                this.FontName.ToLower().Trim() == "ＭＳ Ｐゴシック".ToLower().Trim() ||
                this.FontName.ToLower().Trim() == "HGPｺﾞｼｯｸM".ToLower().Trim() ||
                this.FontName.ToLower().Trim() == "ＭＳ ゴシック".ToLower().Trim())
            {
                styledName = this.FontName = "MS Gothic";
            }
           
            // Registry value names spell styles as suffixes, so a bold italic "Arial" is looked up
            // as "Arial Bold Italic".
            if (this.SourceFont != null)
            {
                if (this.SourceFont.Bold)
                {
                    styledName += " Bold";
                }
                if (this.SourceFont.Italic)
                {
                    styledName += " Italic";
                }
            }
            string fileName = this.FindFontFile(styledName);
            // No file was found for the full styled name. Bold is kept in the lookup, but italic
            // is dropped and drawn as a slant instead.
            if (fileName == "")
            {
                if (this.SourceFont.Bold)
                {
                    fileName = this.FindFontFile(this.FontName + " Bold");
                }
                else
                {
                    fileName = this.FindFontFile(this.FontName);
                }
                if (this.SourceFont.Italic)
                {
                    this.simulateItalic = true;
                }
            }
            // The registry value may be a full path or a bare file name; a bare name is joined to
            // the Windows font folder. An empty name yields the folder itself, which fails the
            // File.Exists check below.
            if (!File.Exists(fileName))
            {
                this.fontFilePath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", fileName);
            }
            else
            {
                this.fontFilePath = fileName;
            }
            if (this.fontFilePath == "" || !File.Exists(this.fontFilePath))
            {
                // Falls back to any registry name that contains the family name and has the same
                // bold-ness.
                fileName = this.FindFontFileByPartialName(this.FontName);
                this.fontFilePath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", fileName);
            }

            try
            {

                // If a collection (.ttc) was chosen, a path for the "Bitstream CyberCJK" entry is
                // tried instead. A path without extension (no font found yet) is no collection.
                if (Path.GetExtension(this.fontFilePath).ToLower() == ".ttc")
                {
                    fileName = this.FindFontFile("Bitstream CyberCJK");
                    if (!File.Exists(fileName))
                    {
                        this.fontFilePath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", fileName);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }

            // Still no file: FontName becomes the default name, so later lookups, including the
            // collection step below, use the default name.
            if (this.fontFilePath == "" || !File.Exists(this.fontFilePath))
            {
                Trace.WriteLine("font from path" + this.fontFilePath + " isn't found");
                fileName = this.FindFontFile(this.DefaultFontName);
                this.fontFilePath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", fileName);
                Trace.WriteLine("Using a default font" + this.fontFilePath + " ; " + styledName);

                this.FontName = this.DefaultFontName;
            }
            if (this.fontFilePath == "" || !File.Exists(this.fontFilePath))
            {
                // Last resort. This path is used without checking that the file exists.
                this.fontFilePath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", "Arial.ttf");
                this.FontName = this.DefaultFontName;
            }
            // Only .ttf and .ttc files are accepted. Any other file, such as an .otf or .fon, is
            // swapped for Arial.ttf.
            if (Path.GetExtension(this.fontFilePath).Remove(0, 1).ToLower() != "ttf"
                && Path.GetExtension(this.fontFilePath).Remove(0, 1).ToLower() != "ttc")
            {
                this.fontFilePath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", "Arial.ttf");
                this.FontName = this.DefaultFontName;
                Trace.WriteLine("SET Default fontname : " + fileName);


            }
            // Loads the chosen file. For a .ttc the result is replaced below.
            this.trueTypeFont = TrueTypeFont.Load(this.fontFilePath);
            
            try
            {
                //for .ttc file
                if (Path.GetExtension(this.fontFilePath).Remove(0, 1).ToLower() == "ttc")
                {
                    fileName = this.FindFontFile(this.FontName);
                    Trace.WriteLine("fontname .ttc : " + fileName);

                    // A bare file name replaces the path with one in the Windows font folder.
                    if (!File.Exists(fileName))
                    {
                        this.fontFilePath = Path.Combine(Environment.GetEnvironmentVariable("windir"), "Fonts", fileName);


                    }
                    TrueTypeCollection collection = new TrueTypeCollection(fontFilePath);
                    if (collection != null)
                    {

                        this.trueTypeFont = collection.GetFont(1);

                    }
                }
         
            
            }
            catch (Exception ex)
            {

                throw new Exception(ex.Message);
            }

        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }

    /// <summary>
    /// Runs the same name-to-file search as LoadEmbeddedFont, without the name mapping or the
    /// collection step, and accepts only .ttf. It then discards the path: nothing is loaded and
    /// fontFilePath ends null. Its lasting effects are simulateItalic and, when the default is
    /// used, FontName set to DefaultFontName.
    /// </summary>
    private void ResolveSystemFont()
    {
        try
        {
            string styledName;

            styledName = this.FontName;

            if (this.SourceFont != null)
            {
                if (this.SourceFont.Bold)
                {
                    styledName += " Bold";
                }
                if (this.SourceFont.Italic)
                {
                    styledName += " Italic";
                }
            }
            string fileName = this.FindFontFile(styledName);
            if (fileName == "")
            {
                if (this.SourceFont.Bold)
                {
                    fileName = this.FindFontFile(this.FontName + " Bold");
                }
                else
                {
                    fileName = this.FindFontFile(this.FontName);
                }
                if (this.SourceFont.Italic)
                {
                    this.simulateItalic = true;
                }
            }


            if (!File.Exists(fileName))  //不存在
            {
                this.fontFilePath = Environment.GetEnvironmentVariable("windir") + @"\Fonts\" + fileName;
            }
            else
            {
                // When fileName exists as given, a file with the same name in the Windows font
                // folder takes precedence over it.
                this.fontFilePath = Environment.GetEnvironmentVariable("windir") + @"\Fonts";
                if (File.Exists(Path.Combine(this.fontFilePath, fileName)))
                {
                    this.fontFilePath = Path.Combine(this.fontFilePath, fileName);
                }
                else
                    this.fontFilePath = fileName;
            }


            if (this.fontFilePath == "" || !File.Exists(this.fontFilePath))
            {
                fileName = this.FindFontFileByPartialName(this.FontName);
                this.fontFilePath = Environment.GetEnvironmentVariable("windir") + @"\Fonts\" + fileName;
            }

            if (this.fontFilePath == "" || !File.Exists(this.fontFilePath))
            {
                fileName = this.FindFontFile(this.DefaultFontName);
                this.fontFilePath = Environment.GetEnvironmentVariable("windir") + @"\Fonts\" + fileName;
                this.FontName = this.DefaultFontName;
            }

            if (this.fontFilePath == "" || !File.Exists(this.fontFilePath))
            {
                this.fontFilePath = Environment.GetEnvironmentVariable("windir") + @"\Fonts\Arial.ttf";
                this.FontName = this.DefaultFontName;
            }
            // Any extension other than .ttf, including .ttc, becomes Arial.ttf here.
            if (Path.GetExtension(this.fontFilePath).Remove(0, 1).ToLower() != "ttf")
            {
                this.fontFilePath = Environment.GetEnvironmentVariable("windir") + @"\Fonts\Arial.ttf";
                this.FontName = this.DefaultFontName;
            }

            // Clearing the path makes DrawGlyph call LoadEmbeddedFont before its first glyph. That
            // call repeats the search and loads the file.
            this.fontFilePath = null;

        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
    }
   
    /// <summary>
    /// Scans the registry font names in the order the registry returns them. It returns the data of
    /// the first name that contains partialName, ignoring case, and that agrees with it on "bold"
    /// appearing after the first character. For example, "Arial" matches "Arial (TrueType)" but
    /// skips "Arial Bold (TrueType)". Returns an empty string when nothing matches.
    /// </summary>
    private string FindFontFileByPartialName(string partialName)
    {
        string result;
        string keyPath;
        try
        {

            keyPath = @"Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(keyPath))
            {
                string[] valueNames = registryKey.GetValueNames();
                foreach (string valueName in valueNames)
                {
                    if (valueName.ToLower().IndexOf(partialName.ToLower()) != -1 && 
                        (valueName.ToLower().IndexOf("bold") > 0 == partialName.ToLower().IndexOf("bold") > 0) )
                    {
                        result = registryKey.GetValue(valueName).ToString();
                        return result;
                    }
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        return "";
    }
    /// <summary>
    /// Opens the machine-wide registry list of installed fonts read-only and returns the data of
    /// the matching value, which is a file name or a path. Returns an empty string when no name
    /// matches. A missing key or any other error is rethrown as a plain Exception with only the
    /// message.
    /// </summary>
    internal string FindFontFile(string fontRegistryName)
    {


        string fileName = "";
        Trace.WriteLine("fontRegistryName for finding : " + fontRegistryName);
        try
        {
            RegistryKey fontsKey;
            RegistryKey root = Registry.LocalMachine;
            fileName = string.Empty;
            string keyPath = @"Software\Microsoft\Windows NT\CurrentVersion\Fonts";
            fontsKey = root.OpenSubKey(keyPath, false);
            fileName = this.FindFontFileInKey(fontRegistryName, fontsKey);



        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        Trace.Indent();
        Trace.WriteLine("Getting Font name is: " + fileName);
        return fileName;
    }
    /// <summary>
    /// Compares names in lower case with all spaces removed, and returns the first match in the
    /// sorted list. On Windows 7 a value name must start with the search name followed by
    /// "(truetype)", so "Arial Bold" finds "Arial Bold (TrueType)" but not "Arial Bold Italic
    /// (TrueType)". On other versions any value name that contains the search name matches.
    /// </summary>
    private string FindFontFileInKey(string fontName, RegistryKey reg)
    {
        string result;
        string searchName;
        string currentName;
        try
        {
            if (reg == null)
            {
                throw new Exception("The registry key doesn't exist");
            }
            string[] valueNames = reg.GetValueNames();
            // The first match wins, so the names are taken in name order as Windows lists them:
            // "Arial (TrueType)" comes before "Arial Bold (TrueType)" whatever order the registry keeps.
            Array.Sort(valueNames, StringComparer.Ordinal);
            foreach (string valueName in valueNames)
            {
                searchName = this.RemoveSpaces(fontName.ToLower());
                currentName = this.RemoveSpaces(valueName.ToLower());
                if (this.IsWindows7())
                {
                    Trace.WriteLine("Font to find : " + searchName + " Current element : " + valueName);
                    // On this branch, any search name that contains "symbol" is replaced by
                    // "symbol(truetype)".
                    if (searchName.IndexOf("symbol") != -1)
                    {
                        searchName = "symbol(truetype)";
                    }
                    if (this.RemoveSpaces(valueName.ToLower()).IndexOf(searchName + "(truetype)") != 0)
                    {
                        continue;
                    }
                    Trace.WriteLine("_______finding Arial!!!!!!! - Filename is : " + reg.GetValue(valueName).ToString());
                    currentName = reg.GetValue(valueName).ToString();
                    result = currentName;
                    return result;
                }
                // When the search is exactly "symbol(truetype)", names that contain it somewhere
                // other than the start are skipped, so only a name beginning with it is taken.
                if (currentName.IndexOf(searchName) != -1)
                {
                    if (searchName == "symbol(truetype)" && currentName.IndexOf("symbol(truetype)") > 0)
                    {
                        continue;
                    }
                    currentName = reg.GetValue(valueName).ToString();
                    result = currentName;
                    return result;
                }
            }
        }
        catch (Exception ex)
        {
            Trace.WriteLine("Exeption occured !!!! ERROR");
            throw new Exception(ex.Message);
        }
        return string.Empty;
    }
    /// <summary>
    /// True only for Windows version 6.1, the version number Windows 7 reports.
    /// </summary>
    private bool IsWindows7()
    {
        if (Environment.OSVersion.Version.Major != 6 || Environment.OSVersion.Version.Minor != 1)
        {
            return false;
        }


        return true;
    }
    /// <summary>
    /// Drops only the plain space character; tabs and other whitespace stay.
    /// </summary>
    private string RemoveSpaces(string value)
    {
        string text = "";
        try
        {
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] != ' ')
                {
                    text += value[i];
                }
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        return text;
    }// end of iniFont'sDirectory
    #endregion

    #region loadChars
    /// <summary>
    /// Each character is kept once, and repeats are ignored.
    /// </summary>
    internal void AddChar(char c)
    {
        if (!this.UsedChars.ContainsKey(c))
        {
            this.UsedChars.Add(c, 1);
        }
    }
    internal void AddChars(string s)
    {
        for (int i = 0; i < s.Length; i++)
        {
            this.AddChar(s[i]);
        }
    }
    /// <summary>
    /// Concatenates the recorded characters in the Hashtable's enumeration order, which is not the
    /// order they were added. With only the seeded space, it returns " ".
    /// </summary>
    internal string GetUsedChars()
    {
        string text = "";
        IDictionaryEnumerator enumerator = this.UsedChars.GetEnumerator();
        while (enumerator.MoveNext())
        {
            DictionaryEntry dictionaryEntry  = (DictionaryEntry)enumerator.Current;
        text+= dictionaryEntry.Key;
        }
        return text;
    }// end of loadChars
    #endregion

    #region MetricsDrawing
    /// <summary>
    /// Outline of a character with the default fill, no offset, and false as the flag for the glyph
    /// lookup.
    /// </summary>
    internal GeometryBuilder GetGlyphShape(char c)
    {
        return this.DrawGlyph(c, Color.Black, false, 0, 0, 18, System.String.Empty, System.Drawing.FontStyle.Regular);
    }
    /// <summary>
    /// Builds one character's outline as moves, lines and curves in half font units, offset by (ox,
    /// oy). It grows the builder's bounds to cover every point and ends the shape with an end
    /// record. Lookup order: the loaded font with mDrawn as given, then with it inverted, then the
    /// fallback font. If none yields a glyph, an empty builder with only the fill set is returned.
    /// Failures are rethrown as a plain Exception.
    /// </summary>
    internal GeometryBuilder DrawGlyph(char c, Color fillColor, bool mDrawn, int oy, int ox, int scale, string link, System.Drawing.FontStyle style)
    {
        //Drawing a charector

        if (c == 10020) { c = '<'; }
        // Together with the line above, codes 10020 and 10021 are drawn as '<' and '>'.
        if (c == 10021) { c = '>'; }
        //1
        if (this.fontFilePath == null)
        {
            // A null path means the file has not been loaded (see ResolveSystemFont), so it is
            // loaded now.
            this.LoadEmbeddedFont();
        }
        GeometryBuilder builder = new GeometryBuilder();
        try
        {

            //2
            int glyphIndex = this.trueTypeFont.GetGlyphIndex(c, mDrawn);
            Glyph glyph = null;

            // Glyph index 0 means "no glyph", so the lookup is retried with the flag inverted.
            if (glyphIndex == 0)
            {
                glyphIndex = this.trueTypeFont.GetGlyphIndex(c, !mDrawn);
            }
            if (glyphIndex != 0)
            {
                glyph = this.trueTypeFont.GetGlyph(glyphIndex);
            }
            else if (fallbackFont != null)
            {   //3rd Step
                // The fallback font is loaded once in the static constructor. If that load failed,
                // the glyph stays null.
                glyphIndex = fallbackFont.GetGlyphIndex(c, mDrawn);
                glyph = fallbackFont.GetGlyph(glyphIndex);
            }
            
            //4
            if (fillColor != Color.Black)
            {
                builder.SetFillColor(new ArgbColor(fillColor.R, fillColor.G, fillColor.B, fillColor.A));  
            }
            else
            {
                builder.SetDefaultFill();
            }
            if (glyph == null)
            {
                return builder;
            }

            //5
            SectionHeader header = new SectionHeader();
            // The glyph's last two points are not copied. Each contour gains one extra entry, so
            // the array holds pointCount plus the contour count.
            int pointCount = glyph.PointCount - 2;
            header.Entries = new SectionEntry[pointCount + glyph.countourCount];
            int contourStart = 0;
            int i = 0;
            int entryIndex = 0;
            double factor = 1.0;

            while (i < pointCount)
            {
                // Each point is copied with its Offset negated. The factor is 1, so the values are
                // only truncated to int.
                header.Entries[entryIndex] = new SectionEntry((int)((double)glyph.GetPoint(i).Size * factor), (int)(-(int)((double)glyph.GetPoint(i).Offset * factor)),
                    glyph.GetPoint(i).IsEnabled, false);
                // After a contour's last point, an extra entry repeats the contour's first point
                // with the closing flag set. For a contour of points 0 to 3, entry 4 repeats point
                // 0, and the next contour starts at point 4 in entry 5.
                if (glyph.GetPoint(i).IsCompressed)
                {
                    entryIndex++;
                    header.Entries[entryIndex] = new SectionEntry((int)((double)glyph.GetPoint(contourStart).Size * factor), -(int)(glyph.GetPoint(contourStart).Offset * factor),
                        glyph.GetPoint(contourStart).IsEnabled, true);
                    contourStart = i + 1;
                }
                i++;
                entryIndex++;
            }
            // Slant for simulated italic: each entry's Offset drops by a third of its Length, so a
            // Length of 300 moves the Offset by 100.
            if (this.simulateItalic)
            {
                int k = 0;
                while (k < header.Entries.Length)
                {
                    header.Entries[k].Offset -= header.Entries[k].Length / 3;
                    k++;
                }
            }

            //6
            int j = 0;
            while (j < header.Entries.Length)
            {
                // Coordinates are halved, matching GetAdvance, Ascent and Descent: x = ox +
                // Offset/2 and y = oy + Length/2. The checks below widen the builder's bounds to
                // include this point.
                int x = ox + (int)((double)header.Entries[j].Offset * 0.5);
                int y = oy +(int)((double)header.Entries[j].Length * 0.5);
                if (x < builder.IblHuUQNI().GetBounds().GetLeft())
                {
                    builder.IblHuUQNI().GetBounds().SetXMin(x);
                }
                if (x > builder.IblHuUQNI().GetBounds().GetRight())
                {
                    builder.IblHuUQNI().GetBounds().SetXMax(x); 
                }
                if (y < builder.IblHuUQNI().GetBounds().GetTop())
                {
                    builder.IblHuUQNI().GetBounds().SetYMin(y);
                }
                if (y > builder.IblHuUQNI().GetBounds().GetBottom())
                {
                    builder.IblHuUQNI().GetBounds().SetYMax(y);
                }


                SectionEntry current = header.Entries[j];
                SectionEntry next;
                if (j + 1 < header.Entries.Length)
                {
                    next = header.Entries[j + 1];
                }
                else
                {
                    next = null;
                }
                // The first entry opens the path with a move to its point. header.Version and
                // header.DataOffset are subtracted from every drawn coordinate before halving.
                if (j == 0)
                {
                    builder.MoveTo((double)ox+((current.Offset - header.Version) * 0.5),(double)oy + ((current.Length - header.DataOffset) * 0.5));
                }
                // A present entry is reached with a straight line from the previous point.
                if (current.IsPresent){
                    builder.LineTo(ox+(current.Offset - header.Version) * 0.5,oy + (current.Length - header.DataOffset) * 0.5);
                }else if (next != null)
                {
                    // An entry that is not present is a control point. If the next entry is
                    // present, a curve goes to it; if not, the curve ends at the midpoint of the
                    // two, as in TrueType quadratic outlines.
                    if (next.IsPresent)
                    {
                        builder.CurveTo(ox+((current.Offset - header.Version) * 0.5),oy+ (current.Length - header.DataOffset) * 0.5,ox+((next.Offset - header.Version) * 0.5),oy+ ((next.Length - header.DataOffset) * 0.5));
                    }
                    else
                    {
                        // The midpoint uses integer division: Offsets 100 and 201 give
                        // (201-100)/2+100 = 150, before the header value is subtracted and the
                        // result halved.
                        double midX = (double)((next.Offset - current.Offset) / 2 + current.Offset - header.Version) * 0.5;
                        double midY = (double)((next.Length - current.Length) / 2 + current.Length - header.DataOffset) * 0.5;
                        builder.CurveTo(ox+(current.Offset - header.Version) * 0.5,oy+ (current.Length - header.DataOffset) * 0.5, ox+midX,oy+ midY);

                    }
                }
                // A closing entry ends its contour, so the next entry starts a new contour with a
                // move instead of a connecting line.
                if (current.IsCompressed && next != null)
                {
                    builder.MoveTo(ox+((double)((next.Offset - header.Version) * 0.5)),oy+ ((double)(next.Length - header.DataOffset) * 0.5));
                }
                j++;
            }

            // Terminates the shape's record list after all contours.
            builder.IblHuUQNI().GetShapeData().QqbnsrHsi().AddRecord(new ShapeEndRecord());//end figure
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        return builder;
    }


    #endregion

    #region HorizontallAdvance
    /// <summary>
    /// Half of the glyph's advance width as an int: an advance of 1139 font units gives 569. The
    /// lookup passes false as the flag, without the retry or the fallback font that DrawGlyph uses.
    /// </summary>
    internal int GetAdvance(char c)
    {
        if (this.trueTypeFont == null)
        {
            this.LoadEmbeddedFont();
        }

        int glyphIndex = this.trueTypeFont.GetGlyphIndex(c, false);
        return (int)((double)this.trueTypeFont.GetAdvanceWidth(glyphIndex) * 0.5);
    }

    /// <summary>
    /// Measures with GDI+ on the Graphics of a 1×1 bitmap. The font passed in is disposed in the
    /// finally block, so callers must hand over a font they will not use again.
    /// </summary>
    internal static SizeF MeasureString(Font font, string text)
    {
        Graphics graphics = null;
        Bitmap bitmap = null;
        SizeF result = new SizeF(0f, 0f);
        try
        {
            bitmap = new Bitmap(1,1);

            graphics = Graphics.FromImage(bitmap);


            result = graphics.MeasureString(text, font);

        }
        finally
        {
            font.Dispose();
            if (graphics != null)
                graphics.Dispose();
            if (bitmap != null)
                bitmap.Dispose();
        }
        return result;
    }
    /// <summary>
    /// Builds a regular-style font from the range's name and size. MeasureString disposes that font
    /// afterwards.
    /// </summary>
    internal static SizeF MeasureTextRange(Microsoft.Office.Interop.PowerPoint.TextRange textRange)
    {
        // 1
        return MeasureString(new
        Font(textRange.Font.Name, textRange.Font.Size), textRange.Text);
    }
    /// <summary>
    /// Returns the font with the greatest height at 72 dpi. It compares the styled font of the
    /// first run against regular fonts built from run ranges. A name that cannot be built falls
    /// back to Arial at the same size.
    /// </summary>
    internal static Font GetLargestFont(Microsoft.Office.Interop.PowerPoint.TextRange text)
    {
        // 1 
         Font result = CreateFont(text.Runs(1,1).Font);




        try
        {
            Microsoft.Office.Interop.PowerPoint.TextRange textRange;
            int index = 1, index2 = 1;

            string character = string.Empty;
            // Runs(index, index2) takes index2 runs starting at run index. An empty result resets
            // the start to the first run and widens the range by one run, and the loop ends when
            // the range's text equals the whole text. With two runs: (1,1), (2,1), (3,1) is empty,
            // then (1,2) covers everything and stops.
            while (true)
            {
                //2
                textRange = text.Runs(index, index2);
                Font fonttmp;
                try
                {
                    fonttmp = new Font(textRange.Font.Name, textRange.Font.Size);
                }
                catch (Exception)
                {
                    fonttmp = new Font("Arial", textRange.Font.Size);
                }
                //3
                if (fonttmp.GetHeight(72) > result.GetHeight(72))
                {
                    result = fonttmp;
                }

                //4
                character = textRange.Text;
                if (character == string.Empty)
                {

                    index = 0;
                    index2++;
                }

                //5
                if (text.Text == character)
                {
                    break;
                }
                index++;
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }

        //6
        return result;
        

    }
    /// <summary>
    /// Starts from the font's Name, except for Thai text, which takes the complex-script name. When
    /// that is empty, Japanese or mixed text tries the Far East name and then the complex-script
    /// name, while other languages try the "other" name and then the ASCII name. A null result, or
    /// a theme reference such as "+mn-lt", becomes "Courier New".
    /// </summary>
    internal static string GetFontName(Microsoft.Office.Interop.PowerPoint.Font Type, Microsoft.Office.Core.MsoLanguageID langId)
    {
        string fontName = Type.Name;
        try
        {

            if (langId == Microsoft.Office.Core.MsoLanguageID.msoLanguageIDThai)
            {
                fontName = Type.NameComplexScript;
            }
            if (fontName == string.Empty)
            {
                if (langId == Microsoft.Office.Core.MsoLanguageID.msoLanguageIDJapanese
                    || langId == Microsoft.Office.Core.MsoLanguageID.msoLanguageIDMixed)
                {
                    fontName = Type.NameFarEast;
                    if (fontName == string.Empty)
                    {
                        fontName = Type.NameComplexScript;
                    }
                }
                else
                {
                    fontName = Type.NameOther;
                    if (fontName == string.Empty)
                    {
                        fontName = Type.NameAscii;
                    }
                }
            }
            if (fontName == null || themeFontPattern.IsMatch(fontName))
            {

                fontName = "Courier New";
            }

        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }

        return fontName;
    }
    /// <summary>
    /// text1 is the run's own font name, replaced by text2 (the language-based name from
    /// GetFontName) when it is null or a theme reference. Numbered bullets take text1, and other
    /// bullets take text2 when the bullet has no font of its own or only theme names. A
    /// theme-referenced bullet with a real ASCII name uses that ASCII name for every bullet type,
    /// and a real bullet font name is used for unnumbered bullets. An empty result becomes "Times
    /// New Roman".
    /// </summary>
    internal static string GetBulletFontName(Microsoft.Office.Interop.PowerPoint.BulletFormat Bullet, Microsoft.Office.Interop.PowerPoint.TextRange textRange)
    {
        string fontName = string.Empty;

        try
        {
            string text1 = textRange.Font.Name;
            string text2 = FontHelper.GetFontName(textRange.Font, textRange.LanguageID);

            if (text1 == null || (text1 != null && themeFontPattern.IsMatch(text1)))
            {
                text1 = text2;
            }

            // Bullet type 0, or a bullet without a font name, leaves the bullet with no font of
            // its own.
            if (((int)Bullet.Type == 0 || Bullet.Font.Name == null)
                ) {  // 0 || null
                if (Bullet.Type == Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered)
                    fontName = text1;
                else
                    fontName = text2;

            }
            else if (themeFontPattern.IsMatch(Bullet.Font.Name))
            {
                if (Bullet.Font.NameAscii != null && themeFontPattern.IsMatch(Bullet.Font.NameAscii))
                {
                    if ( Bullet.Type == Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered)
                        fontName = text1;
                    else
                        fontName = text2;
                }
                else if (Bullet.Font.NameAscii != null)
                {
                    fontName = Bullet.Font.NameAscii;
                }
                else
                {
                    if (Bullet.Type == Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered)
                        fontName = text1;
                    else
                        fontName = text2;
                }
            }
            else
            {
                if ( Bullet.Type == Microsoft.Office.Interop.PowerPoint.PpBulletType.ppBulletNumbered)
                    fontName = text1;
                else
                    fontName = Bullet.Font.Name;
            }
            if (fontName == null || fontName == string.Empty)
            {
                fontName = "Times New Roman";
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
        return fontName;
    }
    /// <summary>
    /// Converts a PowerPoint font to a System.Drawing font. A style flag that is true or mixed
    /// counts as set, giving Bold 1, Italic 2 and Underline 4; bold true, italic mixed and
    /// underline false give 3, which is Bold | Italic. A blank Name falls back to NameAscii. A font
    /// that GDI+ names "MS Sans Serif", or whose name is not an installed family, is replaced by
    /// ShapeTextConverter.DefaultSymbolFontName at the same size and style.
    /// </summary>
    internal static Font CreateFont(Microsoft.Office.Interop.PowerPoint.Font font)
    {
        int newStyle;

        if (font.Bold == Microsoft.Office.Core.MsoTriState.msoTrue
            || font.Bold == Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
        {
            newStyle = 1;
        }
        else
            newStyle = 0;

        FontStyle fontStyle = (FontStyle)(newStyle
            | ((font.Italic == Microsoft.Office.Core.MsoTriState.msoTrue
            || font.Italic == Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
            ? 2 : 0)
            | ((font.Underline == Microsoft.Office.Core.MsoTriState.msoTrue
            || font.Underline == Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
            ? 4 : 0)
        );

        string fontName = font.Name.Trim() != string.Empty ? font.Name : font.NameAscii;
        // A Far East name equal to this exact string forces the family name to "Batang".
        if ( font.NameFarEast.Equals("바탕") ) {
            fontName = "Batang";
        }
        Font result = new Font(fontName, font.Size, fontStyle);

        try
        {
            if (result.Name == "MS Sans Serif" || !InstalledFontNames.Contains(fontName))
            {
                result = new Font(PowerPointTextConversion.ShapeTextConverter.DefaultSymbolFontName, font.Size, fontStyle);
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }
            return result;
    }


    /// <summary>
    /// Same conversion, but with an explicit size in place of font.Size. This overload has no Far
    /// East name mapping.
    /// </summary>
    internal static Font CreateFont(Microsoft.Office.Interop.PowerPoint.Font font, float fontSize)
    {

        int newStyle;

        if (font.Bold == Microsoft.Office.Core.MsoTriState.msoTrue 
            || font.Bold == Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
        {
            newStyle = 1;
        }
        else
            newStyle = 0;

        FontStyle fontStyle = (FontStyle)(newStyle
            | ((font.Italic == Microsoft.Office.Core.MsoTriState.msoTrue
            || font.Italic == Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
            ? 2 : 0)
            | ((font.Underline == Microsoft.Office.Core.MsoTriState.msoTrue
            || font.Underline == Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
            ? 4 : 0)
        );

        string fontName = font.Name.Trim() != string.Empty ? font.Name : font.NameAscii;
        Font result = new Font(fontName, fontSize, fontStyle);

        try
        {
            if (result.Name == "MS Sans Serif" || !InstalledFontNames.Contains(fontName))
            {
                result = new Font(PowerPointTextConversion.ShapeTextConverter.DefaultSymbolFontName, fontSize, fontStyle);
            }
        }
        catch (Exception ex)
        {
            throw new Exception(ex.Message);
        }

        return result;
    }
    /// <summary>
    /// True when the Underline bit is set, whatever other style bits are also set.
    /// </summary>
    internal static bool IsUnderlined(Font font)
    {
        // 1
        return (font.Style & FontStyle.Underline) == FontStyle.Underline;
    }

    #endregion
    #region UnicodeRange
    /// <summary>
    /// A half-open range of UTF-16 code units, from First up to but not including End. End is a
    /// uint so that a range reaching the top of the 16-bit space fits: low 0xFF00 with count 0x100
    /// gives End 0x10000 and Last 0xFFFF.
    /// </summary>
    internal class UnicodeRange
    {
        #region Fields
        private ushort first;
        private uint end;


        #endregion
        #region Constructor
        public UnicodeRange(ushort low, ushort count)
        {
            this.first = low;
            this.end = (uint)low + (uint)count;
        }
        #endregion
        #region Properties
        /// <summary>
        /// End minus First, which gives back the count passed to the constructor.
        /// </summary>
        public ushort Count
        {
            get
            {
                return (ushort)((uint)this.end - (uint)this.first);
            }
        }
        public uint End
        {
            get
            {
                return this.end;
            }
        }
        public ushort First
        {
            get
            {
                return this.first;
            }
        }
        public ushort Last
        {
            get
            {
                return (ushort)(end - 1);
            }
        }
        #endregion
        #region Methods





        /// <summary>
        /// True for every code from First through Last inclusive.
        /// </summary>
        public bool Contains(ushort codePoint)
        {
            return codePoint >= this.first && codePoint < this.end;
        }
        #endregion
         
    }
    #endregion
    #region FontUnicodeRanges
    /// <summary>
    /// Reads a font's GDI glyph set: the code ranges it has glyphs for, how many glyphs it has, and
    /// its flags. Supports answers for one character, from a 65536-bit table when UseLookupTable is
    /// on, or from a scan of the ranges otherwise. GetSupportBoundaries splits a string where
    /// support changes.
    /// </summary>
    internal class FontUnicodeRanges
    {
        #region Fields
        private const int UShortSize = 2;
        private const int UIntSize = 4;
        /// <summary>
        /// Flag bit for GDI glyph sets whose glyph indices are 8-bit.
        /// </summary>
        private const uint EightBitIndicesFlag = 1u;
        /// <summary>
        /// Handle value -1, used to mean "nothing selected" so the finally block knows whether to
        /// restore the old font.
        /// </summary>
        private static readonly IntPtr InvalidHandle = new IntPtr(-1);
        private uint flags;
        private uint glyphsSupported;
        private BitArray lookup;
        private UnicodeRange[] unicodeRanges;
        private uint structureSize;
        private bool isMixed;
        private bool startsUnsupported;

        #endregion
        #region NativeMethods


        // Gdi32.dll
        [DllImport("gdi32.dll", EntryPoint = "GetFontUnicodeRanges")]
        private static extern uint GetFontUnicodeRanges(IntPtr p0, IntPtr p1);
        // Gdi32.dll      
        [DllImport("gdi32.dll", EntryPoint = "SelectObject")]
        private static extern IntPtr SelectObject(IntPtr p0, IntPtr p1);
        [DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
        private static extern bool DeleteObject(IntPtr p0);
        #endregion

        #region Constructor
        /// <summary>
        /// Selects the font into a screen device context and calls GetFontUnicodeRanges twice:
        /// first with no buffer to learn the size, then to fill a buffer of that size. Every
        /// resource is released in the finally block, whether or not reading succeeds.
        /// </summary>
        public FontUnicodeRanges(Font font)
        {
            IntPtr mem = IntPtr.Zero;
            IntPtr old = InvalidHandle;
            IntPtr hDC = IntPtr.Zero;
            IntPtr hFont = IntPtr.Zero;
            Graphics graphics = null;
            try
            {
                graphics = Graphics.FromHwnd(IntPtr.Zero);
                hDC = graphics.GetHdc();
                // The HFONT created by ToHfont is selected, then deselected and freed at the end.
                hFont = font.ToHfont();
                old = SelectObject(hDC, hFont);
                if (old == InvalidHandle)
                {
                    throw new Exception("Can't select GDI font");
                }
                this.structureSize = GetFontUnicodeRanges(hDC, IntPtr.Zero);
                if (this.structureSize == 0u)
                {
                    throw new Exception("Can't determine unicode ranges");
                }
                mem = Marshal.AllocHGlobal((int)this.structureSize);
                if ((GetFontUnicodeRanges(hDC, mem) == 0u))
                {
                    throw new Exception("Unexpected failure of GetFontUnicodeRanges.");
                }
                // The buffer is a GDI GLYPHSET: the structure size (skipped here), the flags, the
                // supported glyph count, the range count, then one WCRANGE per range holding a
                // 16-bit low code and a 16-bit count.
                int offset = 4;
                this.flags = (uint)Marshal.ReadInt32(mem, offset);
                offset += 4; // SizeOf(uint)
                this.glyphsSupported = (uint)Marshal.ReadInt32(mem, offset);
                offset += 4; // SizeOf(uint)
                uint rangeCount = (uint)Marshal.ReadInt32(mem, offset);
                offset += 4; // SizeOf(uint)
                // One UnicodeRange for each 4-byte entry, read in order.
                this.unicodeRanges = new UnicodeRange[(int)((IntPtr)rangeCount)];
                for (uint i = 0u; i < rangeCount; i++)
                {
                    ushort low = (ushort)Marshal.ReadInt16(mem, offset);
                    offset += Marshal.SizeOf(typeof(ushort));
                    ushort count = (ushort)Marshal.ReadInt16(mem, offset);
                    offset += Marshal.SizeOf(typeof(ushort));
                    this.unicodeRanges[(int)i] = new UnicodeRange(low, count);
                }
            }
            finally
            {
                // Cleanup order: free the buffer, put the previous font back, release and dispose
                // the device context, then delete the HFONT, which is no longer selected at that
                // point.
                if (mem != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(mem);
                }
                if (old != InvalidHandle)
                {
                    SelectObject(hDC, old);
                }
                if (graphics != null)
                {
                    if (hDC != IntPtr.Zero)
                    {
                        graphics.ReleaseHdc(hDC);
                    }
                    graphics.Dispose();
                }
                if (hFont != IntPtr.Zero)
                {
                    DeleteObject(hFont);
                }
            }
        }
        #endregion
        #region Properties
        public uint GlyphsSupported
        {
            get
            {
                return this.glyphsSupported;
            }
        }
        public uint Flags
        {
            get
            {
                return this.flags;
            }
        }
        /// <summary>
        /// Reads the 8-bit-indices bit from the flags GDI returned.
        /// </summary>
        public bool HasEightBitIndices
        {
            get
            {
                return (this.flags & 1u) != 0u;
            }
        }
        /// <summary>
        /// Turning it on builds one bit per UTF-16 code unit, set for every code in every range,
        /// which costs 8 KB and gives constant-time lookups. Turning it off drops the table.
        /// Setting the current value, or turning it on when no ranges were read, does nothing.
        /// </summary>
        public bool UseLookupTable
        {
            get
            {
                return this.lookup != null;
            }
            set
            {
                if ((this.lookup != null) == value)
                {
                    return;
                }
                if (!value)
                {
                    this.lookup = null;
                    return;
                }
                if (this.unicodeRanges == null)
                {
                    return;
                }
                this.lookup = new BitArray(65536);
                UnicodeRange[] ranges = this.unicodeRanges;
                for (int j = 0; j < ranges.Length; j++)
                {
                    UnicodeRange range = ranges[j];
                    for (int end = (int)range.End, i = (int)range.First; i < end; i++)
                    {
                        this.lookup[i] = true;
                    }
                }
            }
        }
        /// <summary>
        /// Zero when no ranges were read.
        /// </summary>
        public uint RangeCount
        {
            get
            {
                if (this.unicodeRanges != null)
                {
                    return (uint)this.unicodeRanges.Length;
                }
                return 0u;
            }
        }
        /// <summary>
        /// Returns the internal array itself, not a copy.
        /// </summary>
        public UnicodeRange[] Ranges
        {
            get
            {
                return this.unicodeRanges;
            }
        }
        /// <summary>
        /// Byte size that GDI reported for the glyph set.
        /// </summary>
        public uint StructureSize
        {
            get
            {
                return this.structureSize;
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// Characters up to and including space, such as control codes, always count as supported.
        /// Otherwise the lookup table answers if it was built; if not, the ranges are scanned. With
        /// neither, the answer is false.
        /// </summary>
        public bool Supports(char character)
        {
            if (character <= ' ')
            {
                return true;
            }
            if (this.lookup != null)
            {
                return this.lookup[(int)character];
            }
            if (this.unicodeRanges != null)
            {
                ushort codePoint = (ushort)character;
                UnicodeRange[] ranges = this.unicodeRanges;
                for (int i = 0; i < ranges.Length; i++)
                {
                    UnicodeRange range = ranges[i];
                    if (range.Contains(codePoint))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the indices where support changes. current starts as the opposite of the first
        /// character's support, so index 0 is always the first entry for a non-empty string.
        /// IsMixed ends true when the string starts unsupported or changes at least once after
        /// index 0. For "abc" with only c unsupported, the result is [0, 2], IsMixed is true and
        /// StartsUnsupported is false. Empty input gives an empty list with both flags false.
        /// </summary>
        public List<int> GetSupportBoundaries(string s)
        {
            List<int> list = new List<int>();
            int length = s.Length;
            if (length == 0)
            {
                this.startsUnsupported = false;
                this.isMixed = false;
            }
            else
            {
                this.startsUnsupported = !this.Supports(s[0]);
                this.isMixed = this.startsUnsupported;
                bool current = this.startsUnsupported;
                for (int i = 0; i < length; i++)
                {
                    bool supported = this.Supports(s[i]);
                    if (supported != current)
                    {
                        list.Add(i);
                        current = supported;
                    }
                }
                if (list.Count > 1)
                {
                    this.isMixed = true;
                }
            }
            return list;
        }
        public bool IsMixed
        {
            get
            {
                return this.isMixed;
            }
        }
        public bool StartsUnsupported
        {
            get
            {
                return this.startsUnsupported;
            }
        }
        #endregion
    }
    #endregion
    #region FontLayout
    /// <summary>
    /// Ascent, descent (as a positive distance) and leading of a font.
    /// </summary>
    internal struct FontLayout
    {
        internal readonly short Ascent;
        internal readonly short Descent;
        internal readonly short Leading;
        internal FontLayout(short ascent, short descent, short leading)
        {
            this.Ascent = ascent;
            this.Descent = descent;
            this.Leading = leading;
        }
    }
    #endregion
    #region DesignMetrics
    #region Constructor
    /// <summary>
    /// Reads the family's metrics in design units for the font's style and derives the rest: cell
    /// height = ascent + descent, external leading = line spacing − cell height, internal leading =
    /// cell height − em height. For example, em 1000, ascent 900, descent 200 and spacing 1150 give
    /// cell 1100, external 50 and internal 100.
    /// </summary>
    [DebuggerStepThrough]
    internal struct DesignMetrics
    {
        private readonly int lineSpacing;
        private readonly int emHeight;
        private readonly int cellAscent;
        private readonly int cellDescent;
        private readonly int cellHeight;
        private readonly int externalLeading;
        private readonly int internalLeading;
        internal DesignMetrics(Font font)
        {
            FontFamily fontFamily = font.FontFamily;
            FontStyle style = font.Style;
            this.lineSpacing = fontFamily.GetLineSpacing(style);
            this.emHeight = fontFamily.GetEmHeight(style);
            this.cellAscent = fontFamily.GetCellAscent(style);
            this.cellDescent = fontFamily.GetCellDescent(style);
            this.cellHeight = this.cellAscent + this.cellDescent;
            this.externalLeading = this.lineSpacing - this.cellHeight;
            this.internalLeading = this.lineSpacing - this.externalLeading - this.emHeight;
        }

        #endregion
        #region Properties
        internal int LineSpacing
        {
            get
            {
                return this.lineSpacing;
            }
        }
        internal int EmHeight
        {
            get
            {
                return this.emHeight;
            }
        }
        internal int CellAscent
        {
            get
            {
                return this.cellAscent;
            }
        }
        internal int CellDescent
        {
            get
            {
                return this.cellDescent;
            }
        }
        internal int CellHeight
        {
            get
            {
                return this.cellHeight;
            }
        }
        internal int ExternalLeading
        {
            get
            {
                return this.externalLeading;
            }
        }
        internal int InternalLeading
        {

            get
            {
                return this.internalLeading;
            }
        }
        #endregion

    }
    #endregion
    #region RelativeMetrics
    #region Constructor
    /// <summary>
    /// Divides each design metric by the line spacing, so LineSpacing is 1 and every other value is
    /// a fraction of a line. With the numbers from DesignMetrics, EmHeight ≈ 0.870 and CellAscent ≈
    /// 0.783.
    /// </summary>
    [DebuggerStepThrough]
    internal struct RelativeMetrics
    {
        private readonly float lineSpacing;
        private readonly float emHeight;
        private readonly float cellAscent;
        private readonly float cellDescent;
        private readonly float cellHeight;
        private readonly float externalLeading;
        private readonly float internalLeading;
        internal RelativeMetrics(FontHelper.DesignMetrics metrics)
        {
            this.lineSpacing = 1f;
            this.emHeight = Convert.ToSingle(metrics.EmHeight) / (float)metrics.LineSpacing;
            this.cellAscent = Convert.ToSingle(metrics.CellAscent) / (float)metrics.LineSpacing;
            this.cellDescent = Convert.ToSingle(metrics.CellDescent) / (float)metrics.LineSpacing;
            this.cellHeight = Convert.ToSingle(metrics.CellHeight) / (float)metrics.LineSpacing;
            this.externalLeading = Convert.ToSingle(metrics.ExternalLeading) / (float)metrics.LineSpacing;
            this.internalLeading = Convert.ToSingle(metrics.InternalLeading) / (float)metrics.LineSpacing;
        }
        /// <summary>
        /// Reads the design metrics from the font first, then converts them.
        /// </summary>
        internal RelativeMetrics(Font font) : this(new FontHelper.DesignMetrics(font))
        {
        }
        #endregion
        #region Properties
        internal float LineSpacing
        {
            get
            {
                return this.lineSpacing;
            }
        }
        internal float EmHeight
        {
            get
            {
                return this.emHeight;
            }
        }
        internal float CellAscent
        {
            get
            {
                return this.cellAscent;
            }
        }
        internal float CellDescent
        {
            get
            {
                return this.cellDescent;
            }
        }
        internal float CellHeight
        {
            get
            {
                return this.cellHeight;
            }
        }
        internal float ExternalLeading
        {
            get
            {
                return this.externalLeading;
            }
        }
        internal float InternalLeading
        {
            get
            {
                return this.internalLeading;
            }
        }
        #endregion

    }
    #endregion
    #region FontMetrics
    #region Constructor
    /// <summary>
    /// Converts relative metrics to points. scale = SizeInPoints / relative EmHeight, which is the
    /// line spacing in points, and every metric is multiplied by it, so EmHeight equals the font
    /// size. For a 12 pt font with the numbers above, scale = 12 / 0.870 ≈ 13.8, and CellAscent ≈
    /// 0.783 × 13.8 ≈ 10.8 pt.
    /// </summary>
    [DebuggerStepThrough]
    internal struct FontMetrics
    {
        private readonly float scale;
        private readonly float emHeight;
        private readonly float cellAscent;
        private readonly float cellDescent;
        private readonly float cellHeight;
        private readonly float externalLeading;
        private readonly float internalLeading;

        internal FontMetrics(Font font)
        {
            FontHelper.RelativeMetrics relative = new FontHelper.RelativeMetrics(font);
            this.scale = font.SizeInPoints / relative.EmHeight;
            this.emHeight = relative.EmHeight * this.scale;
            this.cellAscent = relative.CellAscent * this.scale;
            this.cellDescent = relative.CellDescent * this.scale;
            this.cellHeight = relative.CellHeight * this.scale;
            this.externalLeading = relative.ExternalLeading * this.scale;
            this.internalLeading = relative.InternalLeading * this.scale;
        }
        #endregion
        #region Properties
        /// <summary>
        /// The font's line spacing in points, as derived in the constructor.
        /// </summary>
        internal float Scale
        {
            get
            {
                return this.scale;
            }
        }
        internal float EmHeight
        {
            get
            {
                return this.emHeight;
            }
        }
        internal float CellAscent
        {
            get
            {
                return this.cellAscent;
            }
        }
        internal float CellDescent
        {
            get
            {
                return this.cellDescent;
            }
        }
        internal float CellHeight
        {
            get
            {
                return this.cellHeight;
            }
        }
        internal float ExternalLeading
        {
            get
            {
                return this.externalLeading;
            }
        }
        internal float InternalLeading
        {
            get
            {
                return this.internalLeading;
            }
        }
        #endregion

    }
    #endregion

}
#endregion
