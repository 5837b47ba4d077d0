using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text;
using App.Core;
using ArabicShaping;
using BidiText;
using Categories;
using JoiningTypes;
using Mirroring;
using ShapingForms;

/// <summary>
/// Prepares right-to-left text (Arabic, Hebrew) for a text field that draws characters left to
/// right: Arabic letters are replaced by their contextual presentation forms, and each line is
/// put into visual order, with left-to-right runs (Latin words, numbers) kept in reading order and
/// brackets mirrored.
/// </summary>
internal static class ComplexScriptHelper
{
	/// <summary>
	/// Shapes and reorders the text, line by line, for a right-to-left paragraph. The text is
	/// HTML-escaped, so an entity such as "&amp;amp;" is moved as one unit. The bidirectional
	/// control marks are dropped; they have no glyphs.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal static string ConvertRightToLeft(string text)
	{
		string shaped = Shape(text);
		StringBuilder result = new StringBuilder(shaped.Length);
		int lineStart = 0;
		for (int i = 0; i <= shaped.Length; i++)
		{
			if (i == shaped.Length || CharTables.GetCategory(shaped[i]) == CharCategory.ParagraphSeparator)
			{
				result.Append(ReorderLine(shaped.Substring(lineStart, i - lineStart)));
				if (i < shaped.Length)
				{
					result.Append(shaped[i]);
				}
				lineStart = i + 1;
			}
		}
		return result.ToString();
	}

	/// <summary>
	/// Replaces each Arabic letter by its initial, medial, final or isolated form, depending on
	/// whether its neighbours (marks skipped) join it, and lam followed by an alef by the lam-alef
	/// ligature.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string Shape(string text)
	{
		StringBuilder result = new StringBuilder(text.Length);
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			JoiningType type = ArabicShaper.GetJoiningType(c);
			if (type != JoiningType.RightJoining && type != JoiningType.DualJoining)
			{
				result.Append(c);
				continue;
			}
			JoiningType before = ArabicShaper.GetJoiningType(Neighbour(text, i, -1));
			bool joinsBefore = before == JoiningType.DualJoining || before == JoiningType.JoinCausing;
			if (c == BidiAndArabicChars.ArabicLam && i + 1 < text.Length)
			{
				char ligature = GetLamAlef(text[i + 1], joinsBefore);
				if (ligature != BidiAndArabicChars.NoncharacterFFFF)
				{
					result.Append(ligature);
					i++;
					continue;
				}
			}
			JoiningType after = ArabicShaper.GetJoiningType(Neighbour(text, i, 1));
			bool joinsAfter = type == JoiningType.DualJoining && after != JoiningType.none && after != JoiningType.Transparent;
			ShapingForm form;
			if (joinsBefore)
			{
				form = joinsAfter ? ShapingForm.Medial : ShapingForm.Final;
			}
			else
			{
				form = joinsAfter ? ShapingForm.Initial : ShapingForm.Isolated;
			}
			result.Append(ArabicShaper.GetShapedChar(c, form));
		}
		return result.ToString();
	}

	/// <summary>
	/// The nearest character before (step -1) or after (step 1) the index that is not
	/// transparent, or U+FFFF at the end of the text.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static char Neighbour(string text, int index, int step)
	{
		for (int i = index + step; i >= 0 && i < text.Length; i += step)
		{
			if (ArabicShaper.GetJoiningType(text[i]) != JoiningType.Transparent)
			{
				return text[i];
			}
		}
		return BidiAndArabicChars.NoncharacterFFFF;
	}

	/// <summary>
	/// The lam-alef ligature for the alef that follows a lam, in its final form when the lam is
	/// joined to the letter before; U+FFFF when the character is no alef.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static char GetLamAlef(char alef, bool final)
	{
		switch (alef)
		{
		case BidiAndArabicChars.ArabicAlefMadda:
			return final ? BidiAndArabicChars.LamAlefMaddaFinal : BidiAndArabicChars.LamAlefMaddaIsolated;
		case BidiAndArabicChars.ArabicAlefHamzaAbove:
			return final ? BidiAndArabicChars.LamAlefHamzaAboveFinal : BidiAndArabicChars.LamAlefHamzaAboveIsolated;
		case BidiAndArabicChars.ArabicAlefHamzaBelow:
			return final ? BidiAndArabicChars.LamAlefHamzaBelowFinal : BidiAndArabicChars.LamAlefHamzaBelowIsolated;
		case BidiAndArabicChars.ArabicAlef:
			return final ? BidiAndArabicChars.LamAlefFinal : BidiAndArabicChars.LamAlefIsolated;
		}
		return BidiAndArabicChars.NoncharacterFFFF;
	}

	/// <summary>
	/// Puts one line of a right-to-left paragraph into visual order. Units (characters, or whole
	/// HTML entities) get a direction: right-to-left letters R; left-to-right letters L; numbers
	/// L after a left-to-right letter, else numbers (kept in order, but R for the neutrals around
	/// them); a separator between two digits, or a currency sign or percent next to one, joins
	/// the number; marks go with the unit before them; neutrals take the direction of both sides
	/// when these agree, else R. The line is then reversed with the runs of L and numbers kept
	/// in their order, and neutrals that became R are mirrored.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string ReorderLine(string line)
	{
		List<string> units = new List<string>();
		List<CharCategory> classes = new List<CharCategory>();
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (IsBidiControl(c))
			{
				continue;
			}
			int end = c == '&' ? line.IndexOf(';', i) : -1;
			if (end > i && IsEntityName(line, i + 1, end))
			{
				units.Add(line.Substring(i, end - i + 1));
				classes.Add(CharCategory.OtherNeutral);
				i = end;
				continue;
			}
			CharCategory category = CharTables.GetCategory(c);
			if (category == CharCategory.NonspacingMark && units.Count > 0)
			{
				// A mark stays right after its base character, so it is drawn over it.
				units[units.Count - 1] += c;
				continue;
			}
			if (category == CharCategory.NonspacingMark)
			{
				category = CharCategory.RightToLeft;
			}
			units.Add(c.ToString());
			classes.Add(category);
		}
		int count = units.Count;
		// 0 = R, 1 = L, 2 = number, -1 = neutral not resolved yet.
		int[] direction = new int[count];
		int lastStrong = 0;
		for (int i = 0; i < count; i++)
		{
			switch (classes[i])
			{
			case CharCategory.LeftToRight:
				direction[i] = lastStrong = 1;
				break;
			case CharCategory.RightToLeft:
			case CharCategory.ArabicLetter:
				direction[i] = 0;
				lastStrong = 0;
				break;
			case CharCategory.EuropeanNumber:
			case CharCategory.ArabicNumber:
				direction[i] = lastStrong == 1 ? 1 : 2;
				break;
			default:
				direction[i] = -1;
				break;
			}
		}
		for (int i = 0; i < count; i++)
		{
			if (direction[i] != -1)
			{
				continue;
			}
			bool betweenDigits = i > 0 && i + 1 < count && direction[i - 1] == 2 && direction[i + 1] == 2 && units[i].Length == 1 && ",.:/".IndexOf(units[i][0]) >= 0;
			bool besideDigit = (units[i] == "%" || CharTables.GetKind(units[i][0]) == Kinds.CharKind.CurrencySymbol) && ((i > 0 && direction[i - 1] == 2) || (i + 1 < count && direction[i + 1] == 2));
			if (betweenDigits || besideDigit)
			{
				direction[i] = 2;
			}
		}
		for (int i = 0; i < count; i++)
		{
			if (direction[i] != -1)
			{
				continue;
			}
			int end = i;
			while (end < count && direction[end] == -1)
			{
				end++;
			}
			// Numbers count as R for the neutrals beside them; the line edges are R.
			int before = i > 0 && direction[i - 1] == 1 ? 1 : 0;
			int after = end < count && direction[end] == 1 ? 1 : 0;
			for (int k = i; k < end; k++)
			{
				direction[k] = before == after ? before : 0;
			}
			i = end - 1;
		}
		StringBuilder result = new StringBuilder(line.Length);
		int index = count - 1;
		while (index >= 0)
		{
			if (direction[index] == 0)
			{
				result.Append(Mirror(units[index]));
				index--;
				continue;
			}
			int start = index;
			while (start > 0 && direction[start - 1] != 0)
			{
				start--;
			}
			for (int k = start; k <= index; k++)
			{
				result.Append(units[k]);
			}
			index = start - 1;
		}
		return result.ToString();
	}

	/// <summary>
	/// True for the marks and embeddings that steer the direction of text.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsBidiControl(char c)
	{
		return c == BidiAndArabicChars.LeftToRightMark || c == BidiAndArabicChars.RightToLeftMark || c == BidiAndArabicChars.LeftToRightEmbedding || c == BidiAndArabicChars.RightToLeftEmbedding || c == BidiAndArabicChars.LeftToRightOverride || c == BidiAndArabicChars.RightToLeftOverride || c == BidiAndArabicChars.PopDirectionalFormatting;
	}

	/// <summary>
	/// True when the characters between '&amp;' and ';' form an entity name ("amp", "#39").
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static bool IsEntityName(string line, int start, int end)
	{
		if (end == start)
		{
			return false;
		}
		for (int i = start; i < end; i++)
		{
			if (!char.IsLetterOrDigit(line[i]) && line[i] != '#')
			{
				return false;
			}
		}
		return true;
	}

	/// <summary>
	/// The mirror image of a unit placed right to left: '(' becomes ')', and the escaped "&amp;lt;"
	/// becomes "&amp;gt;".
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private static string Mirror(string unit)
	{
		if (unit == "&lt;")
		{
			return "&gt;";
		}
		if (unit == "&gt;")
		{
			return "&lt;";
		}
		return unit.Length == 1 ? CharMirror.GetMirror(unit[0]).ToString() : unit;
	}
}
