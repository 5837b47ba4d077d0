/*
 * Turns a PowerPoint paragraph range into plain text with its bullet written out as characters,
 * mostly behind a right-to-left mark. It adds the number of inserted characters to the caller's
 * running offset so that later positions can be shifted. FormatBulletText handles unnumbered
 * bullets through MapBulletCharacter and numbered ones through the style switch.
 * MarkTrailingPunctuation separately places one right-to-left mark after a line's closing
 * punctuation and adds that character to the same offset.
 */
using System;
using Microsoft.Office.Interop.PowerPoint;
using System.Linq;

namespace BulletText
{
	internal class BulletFormatter
	{
		/// <summary>
		/// From left-to-right to right-to-left switching in Hebrew and Arabic
		/// </summary>
		private const string RightToLeftMark = "\u200f";  // 0x200F 'RIGHT-TO-LEFT MARK'

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string FormatBulletText(TextRange range, ref int offset)
		{
			//每个bullet前都加上200F这个 0x200F 'RIGHT-TO-LEFT MARK'
			string result = range.Text;
			// A range holding only the paragraph break is left alone. The unnumbered prefix is the
			// mark, a space, the glyph and three spaces, so the offset grows by 6.
			if (range.ParagraphFormat.Bullet.Type == PpBulletType.ppBulletUnnumbered && range.Text != "\r")
			{
				if (range.Text.IndexOf('\r') == range.Text.Length - 1)
				{
					result = range.Text.Insert(0, "\u200F " + MapBulletCharacter(range.ParagraphFormat.Bullet.Character) + "   ");
				}
				else
				{
					result = range.Text.Insert(0, "\u200F " + MapBulletCharacter(range.ParagraphFormat.Bullet.Character) + "   ");
				}
				offset = offset + (result.Length - range.Text.Length);
			}
			if (range.ParagraphFormat.Bullet.Type == PpBulletType.ppBulletNumbered && range.Text != "\r")
			{
				string bullet = "";
				string padding = new string(' ', 4);
				switch (range.ParagraphFormat.Bullet.Style)
				{
					case PpNumberedBulletStyle.ppBulletRomanLCPeriod:
						break;
					case PpNumberedBulletStyle.ppBulletAlphaLCPeriod:
						// Number starts at 1, so 1 + 96 gives 'a' and the bullet reads "    .a".
						// The uppercase case adds 64 instead, giving 'A'.
						bullet = padding + "." + (char)(range.ParagraphFormat.Bullet.Number + 96);
						break;
					case PpNumberedBulletStyle.ppBulletAlphaUCPeriod:
						bullet = padding + "." + (char)(range.ParagraphFormat.Bullet.Number + 64);
						break;
					case PpNumberedBulletStyle.ppBulletArabicParenRight:
						bullet = range.ParagraphFormat.Bullet.Number + ")";
						// Pads the number and parenthesis to four characters, so 3 gives "3)  ".
						bullet += new string(' ', padding.Length - bullet.Length);
						break;
					case PpNumberedBulletStyle.ppBulletArabicPeriod:
						bullet = range.ParagraphFormat.Bullet.Number + ".";
						bullet += new string(' ', padding.Length - bullet.Length);
						break;
					case PpNumberedBulletStyle.ppBulletAlphaLCParenRight:
						bullet = (char)(range.ParagraphFormat.Bullet.Number + 96) + ")" + padding;
						break;
					case PpNumberedBulletStyle.ppBulletRomanUCPeriod:
						// Builds the code point from the number: 1 gives U+2160, Roman numeral
						// one, and 3 gives U+2162.
						string hexCode = "216" + (range.ParagraphFormat.Bullet.Number - 1).ToString("X");
						char numeral = (char)int.Parse(hexCode, System.Globalization.NumberStyles.AllowHexSpecifier);
						bullet = padding + "." + numeral;
						break;
					default:
						bullet = "";
						break;
				}
				// The lowercase roman style leaves bullet empty, so appending it changes nothing
				// and the offset grows by 0.
				if (range.ParagraphFormat.Bullet.Style == PpNumberedBulletStyle.ppBulletRomanLCPeriod)
				{
					result = range.Text.Insert(range.Text.Length, bullet);
				}
				else
				{
					result = range.Text.Insert(0, "\u200F" + bullet);
				}
				// The offset counts inserted characters before the trailing '\r' is trimmed below,
				// and trimming does not reduce it.
				offset = offset + (result.Length - range.Text.Length);
			}
			return result.TrimEnd(new char[]
			{
				'\r'
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static char MapBulletCharacter(int code)
		{
			char mapped;
			switch (code)
			{
				// The listed codes get substitute glyphs; 112 and every unlisted code are cast
				// straight to the character with that value.
				case 111:
					mapped = '∘';
					break;
				case 112:
				default:
					mapped = (char)code;
					break;
				case 113:
					mapped = '❑';
					break;
				case 118:
					mapped = '❖';
					break;
				case 167:
					mapped = '▪';
					break;
				case 216:
					mapped = '➣';
					break;
				case 252:
					mapped = '✓';
					break;
			}
			return mapped;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MarkTrailingPunctuation(string text, ref int offset)
		{
			char[] punctuation = new char[]
			{
				'.',
				'?',
				'!',
				':',
				';',
				'(',
				')',
				',',
				'"',
				'{',
				'}',
				'<',
				'>',
				'[',
				']',
				'~',
				'@',
				'#',
				'$',
				'%',
				'^',
				'&',
				'*',
				'\'',
				'\\',
				'/',
				'-',
				'=',
				'+'
			};
			bool found = false;
			int firstIndex = 0;
			int count = 0;
			char[] chars = text.ToCharArray();
			// Scans from the end, skipping spaces and carriage returns, and counts punctuation
			// until the first other character, so firstIndex ends at the leftmost punctuation
			// found.
			for (int i = chars.Length - 1; i >= 0; i--)
			{
				char current = chars[i];
				switch (current)
				{
					case ' ':
					case '\r':
						continue;
				}
				if (!punctuation.Contains(current))
				{
					break;
				}
				found = true;
				firstIndex = i;
				count++;
			}
			if (!found)
			{
				// Text without trailing punctuation, including empty text, comes back unchanged
				// and the offset is untouched.
				return text;
			}
			// The mark goes at firstIndex + count. For "Hi!?\r", '!' sits at 2 and '?' at 3, so
			// the mark is inserted at 4, before the '\r', and the offset grows by one.
			text = text.Insert(firstIndex + count, "\u200f");
			offset++;
			return text;
		}
	}
}
