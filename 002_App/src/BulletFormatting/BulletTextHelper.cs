/*
 * Turns PowerPoint paragraph bullet settings into plain text labels and finds the image file
 * behind a picture bullet. FormatBulletLabel maps the numbered style and current number to a label
 * such as "c)", "B." or "iv.", and uses ToRomanNumeral for the Roman styles. GetBulletImagePath
 * walks from the paragraph up to its slide and reads that slide's HTML page from an extract_files
 * folder under a new temporary directory. It collects image names from inline mso-bullet-image
 * styles and from BB-class spans, then returns the full path of the requested image, or an empty
 * string on any failure.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using NorvoLix.Utils;

namespace BulletFormatting
{
	internal static class BulletTextHelper
	{
		/// <summary>
		/// Switches on Bullet.Style and reads Bullet.Number again in each branch; any style not
		/// listed below leaves the empty string as the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatBulletLabel(Microsoft.Office.Interop.PowerPoint.ParagraphFormat entity)
		{
			string result = string.Empty;
			switch (entity.Bullet.Style)
			{
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletAlphaLCParenBoth:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletAlphaLCParenRight:
			{
				// Lower-case letters come from 96 plus the number, so 1 gives 'a' and 3 gives
				// "c)"; both paren styles end with a closing parenthesis.
				int num = (int)((char)(96 + entity.Bullet.Number));
				result = ((char)num).ToString() + ")";
				break;
			}
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletAlphaLCPeriod:
			{
				int num = (int)((char)(96 + entity.Bullet.Number));
				result = ((char)num).ToString() + ".";
				break;
			}
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletAlphaUCPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletAlphaUCParenBoth:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletAlphaUCParenRight:
			{
				// Upper-case letters use 64 plus the number, so 2 gives "B."; all three upper-case
				// styles end with a period.
				int num = (int)((char)(64 + entity.Bullet.Number));
				result = ((char)num).ToString() + ".";
				break;
			}
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicParenRight:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicParenBoth:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicAlphaDash:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicAbjadDash:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicDBPlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicDBPeriod:
				// These Arabic variants all render as the number with a closing parenthesis, so 7
				// gives "7)".
				result = entity.Bullet.Number.ToString() + ")";
				break;
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicPeriod:
				result = entity.Bullet.Number.ToString() + ".";
				break;
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletRomanLCParenBoth:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletRomanLCParenRight:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletRomanLCPeriod:
				// ToRomanNumeral already appends the period; 4 gives "iv.".
				result = BulletTextHelper.ToRomanNumeral(entity.Bullet.Number).ToLowerInvariant();
				break;
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletRomanUCPeriod:
				// Upper-case Roman keeps the period from ToRomanNumeral, so 12 gives "XII.".
				result = BulletTextHelper.ToRomanNumeral(entity.Bullet.Number);
				break;
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletStyleMixed:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletRomanUCParenBoth:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletRomanUCParenRight:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletSimpChinPlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletSimpChinPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletTradChinPlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletTradChinPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletThaiAlphaPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletThaiAlphaParenRight:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletThaiAlphaParenBoth:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletThaiNumPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletThaiNumParenRight:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletThaiNumParenBoth:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletArabicPlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletCircleNumDBPlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletCircleNumWDWhitePlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletCircleNumWDBlackPlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletHebrewAlphaDash:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletKanjiKoreanPlain:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletKanjiKoreanPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletHindiAlphaPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletHindiNumPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletKanjiSimpChinDBPeriod:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletHindiNumParenRight:
			case Microsoft.Office.Interop.PowerPoint.PpNumberedBulletStyle.ppBulletHindiAlpha1Period:
				// Every remaining listed style, including the Chinese, Thai, Hindi and circled
				// ones, falls back to the Arabic number with a period.
				result = entity.Bullet.Number.ToString() + ".";
				break;
			}
			return result;
		}

		/// <summary>
		/// Greedy numeral build with the subtractive pairs (CM, CD, XC, XL, IX, IV), so 14 gives
		/// "XIV." and 49 gives "XLIX.". Zero returns an empty string with no period.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ToRomanNumeral(int Num)
		{
			// Only zero is special-cased; a negative number skips every loop and branch and
			// returns just ".".
			if (Num == 0)
			{
				return string.Empty;
			}
			string text = string.Empty;
			while (Num >= 1000)
			{
				Num -= 1000;
				text += "M";
			}
			// The pairs 900, 400, 90 and 40 are checked once each, because after the loop above
			// them at most one of each can apply.
			if (Num >= 900)
			{
				Num -= 900;
				text += "CM";
			}
			while (Num >= 500)
			{
				Num -= 500;
				text += "D";
			}
			if (Num >= 400)
			{
				Num -= 400;
				text += "CD";
			}
			while (Num >= 100)
			{
				Num -= 100;
				text += "C";
			}
			if (Num >= 90)
			{
				Num -= 90;
				text += "XC";
			}
			while (Num >= 50)
			{
				Num -= 50;
				text += "L";
			}
			if (Num >= 40)
			{
				Num -= 40;
				text += "XL";
			}
			while (Num >= 10)
			{
				Num -= 10;
				text += "X";
			}
			// 9 returns early because IX closes the numeral, so the units logic below never runs.
			if (Num == 9)
			{
				text += "IX";
				return text + ".";
			}
			if (Num >= 5)
			{
				text += "V";
				while (Num > 5)
				{
					Num--;
					text += "I";
				}
				return text + ".";
			}
			if (Num == 4)
			{
				Num -= 4;
				text += "IV";
			}
			while (Num > 0)
			{
				Num--;
				text += "I";
			}
			return text + ".";
		}

		/// <summary>
		/// bullet_image_n picks one image from the style-based names followed by the class-based
		/// names; an index past the end falls back to the first name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string GetBulletImagePath(Microsoft.Office.Interop.PowerPoint.ParagraphFormat Entity, int bullet_image_n, TemporaryFiles Temp)
		{
			string result = string.Empty;
			// Every failure below, including the exceptions thrown by GetParentSlide, is caught
			// and turns into an empty string.
			try
			{
				string text = Temp.GetNewName();
				Directory.CreateDirectory(text);
				// The slide pages are looked up in an extract_files folder beneath the temporary
				// directory created just above.
				string text2 = Path.Combine(text, "extract_files");
				Microsoft.Office.Interop.PowerPoint.Slide slide = BulletTextHelper.GetParentSlide(Entity);
				if (slide == null)
				{
					return result;
				}
				Microsoft.Office.Interop.PowerPoint.Application application = Entity.Application;
				Microsoft.Office.Interop.PowerPoint.Presentation presentation = application.Presentations[application.Presentations.Count];
				// The slide number is taken from the slide name after its first five characters,
				// so "Slide12" gives 12 and the page "slide0012.html".
				int num = int.Parse(slide.Name.Substring(5));
				string path2 = text2 + Path.DirectorySeparatorChar + "slide" + num.ToString("0000") + ".html";
				if (!File.Exists(path2))
				{
					return string.Empty;
				}
				string text3 = File.ReadAllText(path2);
				// Style-based names are added first, so they take the lower indices.
				List<string> list = BulletTextHelper.ExtractStyleBulletImages(text3);
				list.AddRange(BulletTextHelper.ExtractClassBulletImages(text3));
				if (bullet_image_n >= list.Count)
				{
					bullet_image_n = 0;
				}
				// This check comes after the index reset, so when no names are found the method
				// returns empty instead of indexing an empty list.
				if (list.Count == 0)
				{
					return result;
				}
				result = Path.Combine(text2, list[bullet_image_n]);
			}
			catch
			{
				result = string.Empty;
			}
			return result;
		}

		/// <summary>
		/// Walks Parent from the paragraph through TextRange, TextFrame and Shape to the slide;
		/// each of the first three steps throws when the parent has another type, while a shape
		/// whose parent is not a Slide yields null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static Microsoft.Office.Interop.PowerPoint.Slide GetParentSlide(Microsoft.Office.Interop.PowerPoint.ParagraphFormat Entity)
		{
			Microsoft.Office.Interop.PowerPoint.TextRange textRange = Entity.Parent as Microsoft.Office.Interop.PowerPoint.TextRange;
			if (textRange == null)
			{
				throw new Exception("Could not retrieve slide");
			}
			Microsoft.Office.Interop.PowerPoint.TextFrame textFrame = textRange.Parent as Microsoft.Office.Interop.PowerPoint.TextFrame;
			if (textFrame == null)
			{
				throw new Exception("Could not retrieve slide");
			}
			Microsoft.Office.Interop.PowerPoint.Shape shape = textFrame.Parent as Microsoft.Office.Interop.PowerPoint.Shape;
			if (shape == null)
			{
				throw new Exception("Could not retrieve slide");
			}
			Microsoft.Office.Interop.PowerPoint.Slide slide = shape.Parent as Microsoft.Office.Interop.PowerPoint.Slide;
			return slide;
		}

		/// <summary>
		/// Repeatedly finds the style marker and cuts the string one character past the marker's
		/// start, so the same match is not found again and the quoted value begins at index 17,
		/// right after the opening quote; characters are collected up to the closing quote, and
		/// backslashes are stripped from the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> ExtractStyleBulletImages(string slide_html)
		{
			List<string> list = new List<string>();
			while (slide_html.IndexOf("mso-bullet-image:\"") > -1)
			{
				int num = slide_html.IndexOf("mso-bullet-image:\"");
				slide_html = slide_html.Substring(num + 1);
				bool flag = true;
				int num2 = 17;
				string text = string.Empty;
				while (flag)
				{
					if (slide_html[num2] != '"')
					{
						text += slide_html[num2];
					}
					else
					{
						list.Add(text.Replace("\\", ""));
						flag = false;
					}
					num2++;
				}
			}
			return list;
		}

		/// <summary>
		/// Collects one name per BB-class span by skipping a fixed 35 characters from the start of
		/// each match and reading up to the next space.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static List<string> ExtractClassBulletImages(string slide_html)
		{
			// CR and LF are removed first, so line breaks do not count toward that fixed offset
			// and cannot end up inside a name.
			slide_html = slide_html.Replace("\r", string.Empty).Replace("\n", string.Empty);
			List<string> list = new List<string>();
			while (slide_html.IndexOf("span class=BB") > -1)
			{
				int num = slide_html.IndexOf("span class=BB");
				slide_html = slide_html.Substring(num + 35);
				bool flag = true;
				int num2 = 0;
				string text = string.Empty;
				while (flag)
				{
					if (slide_html[num2] != ' ')
					{
						text += slide_html[num2];
					}
					else
					{
						list.Add(text);
						flag = false;
					}
					num2++;
				}
			}
			return list;
		}
	}
}
