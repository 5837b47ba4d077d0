namespace Kinds
{
	/// <summary>
	/// The Unicode general category of a character. Members and values follow
	/// System.Globalization.UnicodeCategory, so one converts to the other by a cast.
	/// </summary>
	internal enum CharKind
	{
		UppercaseLetter,
		LowercaseLetter,
		TitlecaseLetter,
		ModifierLetter,
		OtherLetter,
		NonspacingMark,
		SpacingCombiningMark,
		EnclosingMark,
		DecimalDigitNumber,
		LetterNumber,
		OtherNumber,
		SpaceSeparator,
		LineSeparator,
		ParagraphSeparator,
		Control,
		Format,
		Surrogate,
		PrivateUse,
		ConnectorPunctuation,
		DashPunctuation,
		OpenPunctuation,
		ClosePunctuation,
		InitialQuotePunctuation,
		FinalQuotePunctuation,
		OtherPunctuation,
		MathSymbol,
		CurrencySymbol,
		ModifierSymbol,
		OtherSymbol,
		OtherNotAssigned
	}
}
