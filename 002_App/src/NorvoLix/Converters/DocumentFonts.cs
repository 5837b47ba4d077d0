namespace NorvoLix.Converters
{
	using System.Collections.Generic;
	using System.Runtime.CompilerServices;
	using BulletFormatting;
	using BulletText;
	using Microsoft.Office.Interop.PowerPoint;
	using PowerPointTextConversion;
	using qhCZq8dRV7AYovMq0a;

	/// <summary>
	/// The fonts of one movie. Before the slides are converted it reads their text and records,
	/// per font name, every character shown in that font: the runs under the names their text
	/// fields use (the complex-script name for Arabic and Hebrew runs, whose letters are taken in
	/// the shaped form they are shown in), the bullets under the bullet font, and the per-slide
	/// date, number and footer texts that replace the master placeholders. The text converter then
	/// builds one font tag per name and style with the glyphs of those characters and registers it
	/// here; GetFontData hands the tags to the movie at the end. When the converter does not embed
	/// fonts no character is recorded, so the tags carry no glyphs and name device fonts.
	/// </summary>
	internal class DocumentFonts
	{
		private readonly List<FontCharacterSet> characterSets = new List<FontCharacterSet>();

		private readonly List<bk.FontEntry> fontEntries = new List<bk.FontEntry>();

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DocumentFonts(List<Slide> slides, FenviTecConverter converter)
		{
			if (!converter.EmbedFont)
			{
				return;
			}
			foreach (Slide slide in slides)
			{
				foreach (Shape shape in slide.Shapes)
				{
					if (shape.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
					{
						this.CollectText(shape.TextFrame.TextRange);
					}
				}
				this.CollectPlaceholder(converter.GetMasterTitleShape(), converter.GetSlideLinkNames(), slide.SlideIndex);
				this.CollectPlaceholder(converter.GetMasterDateShape(), converter.GetSlideNoteNames(), slide.SlideIndex);
				if (converter.GetMasterFooterShape() != null)
				{
					this.CollectRuns(converter.GetMasterFooterShape().TextFrame.TextRange,
					                 converter.GetSlideMasterHelper().Format(slide.SlideIndex).ToString());
				}
			}
		}

		/// <summary>
		/// The font tags made so far; the text converter adds each new one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<bk.FontEntry> GetFontEntries()
		{
			return this.fontEntries;
		}

		/// <summary>
		/// The characters recorded per font name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<FontCharacterSet> GetCharacterSets()
		{
			return this.characterSets;
		}

		/// <summary>
		/// The font tags for the movie, in the order they were made.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal List<DefineFontTag> GetFontData()
		{
			return new List<DefineFontTag>(this.fontEntries);
		}

		/// <summary>
		/// Records the characters of a text, paragraph by paragraph: the bullet of each paragraph,
		/// then its runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectText(TextRange text)
		{
			string allText = text.Text;
			string collected = string.Empty;
			int paragraphIndex = 1;
			while (collected.Length < allText.Length)
			{
				TextRange paragraph = text.Paragraphs(paragraphIndex, 1);
				string paragraphText = paragraph.Text;
				if (paragraphText.Length == 0)
				{
					break;
				}
				this.CollectBullet(paragraph);
				this.CollectRuns(paragraph, null);
				collected += paragraphText;
				paragraphIndex++;
			}
		}

		/// <summary>
		/// Records the bullet character or number label of a paragraph under the bullet font, as
		/// the text converter draws it. A Hebrew paragraph carries its marker inside the text of
		/// its first run instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectBullet(TextRange paragraph)
		{
			BulletFormat bullet = paragraph.ParagraphFormat.Bullet;
			if (bullet.Type == PpBulletType.ppBulletNone || paragraph.Text == "\r")
			{
				return;
			}
			TextRange firstLine = paragraph.Lines(1, 1);
			if (paragraph.LanguageID == Microsoft.Office.Core.MsoLanguageID.msoLanguageIDHebrew)
			{
				int offset = 0;
				TextRange firstRun = paragraph.Runs(1, 1);
				this.Add(firstRun.Font.NameComplexScript, ComplexScriptHelper.ConvertRightToLeft(BulletFormatter.FormatBulletText(firstLine, ref offset)));
				return;
			}
			string fontName = FontHelper.GetBulletFontName(bullet, firstLine);
			switch (bullet.Type)
			{
				case PpBulletType.ppBulletUnnumbered:
					this.Add(fontName, ((char)bullet.Character).ToString());
					break;
				case PpBulletType.ppBulletNumbered:
				case PpBulletType.ppBulletMixed:
					this.Add(fontName, BulletTextHelper.FormatBulletLabel(paragraph.ParagraphFormat));
					break;
			}
		}

		/// <summary>
		/// Records the text of each run under the run's font; with <paramref name="shownText"/>,
		/// that text stands for the text of every run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectRuns(TextRange text, string shownText)
		{
			string allText = text.Text;
			string collected = string.Empty;
			int runIndex = 1;
			while (collected.Length < allText.Length)
			{
				TextRange run = text.Runs(runIndex, 1);
				string runText = run.Text;
				if (runText.Length == 0)
				{
					break;
				}
				string shown = shownText ?? runText;
				if (ShapeTextConverter.IsComplexScriptLanguage(run.LanguageID))
				{
					this.Add(run.Font.NameComplexScript, ComplexScriptHelper.ConvertRightToLeft(shown));
				}
				else
				{
					this.Add(FontHelper.CreateFont(run.Font).Name, shown);
				}
				collected += runText;
				runIndex++;
			}
		}

		/// <summary>
		/// Records the text a master placeholder shows on the slide at <paramref name="slideIndex"/>
		/// (1-based), under the fonts of the placeholder's runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CollectPlaceholder(Shape placeholder, List<string> slideTexts, int slideIndex)
		{
			if (placeholder != null && slideIndex <= slideTexts.Count)
			{
				this.CollectRuns(placeholder.TextFrame.TextRange, slideTexts[slideIndex - 1]);
			}
		}

		/// <summary>
		/// Adds the characters of <paramref name="text"/> to the set of the font, leaving out line
		/// and paragraph breaks and other control characters, which have no glyph.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Add(string fontName, string text)
		{
			FontCharacterSet characterSet = this.characterSets.Find(set => set.FontName == fontName);
			if (characterSet == null)
			{
				characterSet = new FontCharacterSet(fontName);
				this.characterSets.Add(characterSet);
			}
			foreach (char character in text)
			{
				if (!char.IsControl(character) && !characterSet.Characters.Contains(character))
				{
					characterSet.Characters.Add(character);
				}
			}
		}
	}
}
