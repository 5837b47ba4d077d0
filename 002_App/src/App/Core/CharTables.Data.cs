using System.Collections;
using System.Globalization;
using System.Runtime.CompilerServices;
using Categories;
using Entries2;
using Kinds;
using Values;

namespace App.Core
{
	internal abstract partial class CharTables
	{
		/// <summary>
		/// Fills the tables for every UTF-16 code unit from System.Globalization.CharUnicodeInfo:
		/// the general category, the decimal digit value, and the bidirectional class derived from
		/// the category and the right-to-left blocks. The tables keep only entries that differ from
		/// the lookups' defaults. Character names are not known here, so the name tables stay
		/// empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static CharTables()
		{
			EntryTable = new CharEntry[0x10000];
			KindByChar = new Hashtable();
			CategoryByChar = new Hashtable();
			ValueByChar = new Hashtable();
			NameByChar = new Hashtable();
			CharByName = new Hashtable();
			for (int i = 0; i <= 0xFFFF; i++)
			{
				char c = (char)i;
				CharKind kind = (CharKind)CharUnicodeInfo.GetUnicodeCategory(c);
				int digit = CharUnicodeInfo.GetDecimalDigitValue(c);
				CharValue value = digit >= 0 && digit <= 9 ? (CharValue)(digit + 1) : CharValue.None;
				CharCategory category = GetBidiClass(c, kind);
				EntryTable[i] = new CharEntry(kind, category, value);
				if (kind != CharKind.OtherNotAssigned)
				{
					KindByChar[c] = kind;
				}
				if (category != CharCategory.LeftToRight)
				{
					CategoryByChar[c] = category;
				}
				if (value != CharValue.None)
				{
					ValueByChar[c] = value;
				}
			}
		}

		/// <summary>
		/// Letters of the Hebrew, Syriac/Thaana/N'Ko and Arabic blocks (and their presentation
		/// forms) run right to left; digits, marks, separators and format characters get their own
		/// classes, punctuation and symbols are neutral, and everything else runs left to right.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static CharCategory GetBidiClass(char c, CharKind kind)
		{
			switch (c)
			{
			case '\n':
			case '\v':
			case '\r':
			case '\u001C':
			case '\u001D':
			case '\u001E':
			case '\u0085':
			case '\u2028':
			case '\u2029':
				return CharCategory.ParagraphSeparator;
			case '\t':
			case '\u001F':
				return CharCategory.WhiteSpace;
			}
			switch (kind)
			{
			case CharKind.NonspacingMark:
			case CharKind.EnclosingMark:
				return CharCategory.NonspacingMark;
			case CharKind.DecimalDigitNumber:
				return (c >= '\u0660' && c <= '\u0669') ? CharCategory.ArabicNumber : CharCategory.EuropeanNumber;
			case CharKind.SpaceSeparator:
				return CharCategory.WhiteSpace;
			case CharKind.Control:
			case CharKind.Format:
				return CharCategory.BoundaryNeutral;
			case CharKind.ConnectorPunctuation:
			case CharKind.DashPunctuation:
			case CharKind.OpenPunctuation:
			case CharKind.ClosePunctuation:
			case CharKind.InitialQuotePunctuation:
			case CharKind.FinalQuotePunctuation:
			case CharKind.OtherPunctuation:
			case CharKind.MathSymbol:
			case CharKind.CurrencySymbol:
			case CharKind.ModifierSymbol:
			case CharKind.OtherSymbol:
				return CharCategory.OtherNeutral;
			}
			if ((c >= '\u0600' && c <= '\u07BF') || (c >= '\u0860' && c <= '\u08FF') || (c >= '\uFB50' && c <= '\uFDFF') || (c >= '\uFE70' && c <= '\uFEFF'))
			{
				return CharCategory.ArabicLetter;
			}
			if ((c >= '\u0590' && c <= '\u05FF') || (c >= '\u07C0' && c <= '\u085F') || (c >= '\uFB1D' && c <= '\uFB4F'))
			{
				return CharCategory.RightToLeft;
			}
			return CharCategory.LeftToRight;
		}
	}
}
