namespace Categories
{
	/// <summary>
	/// The bidirectional class of a character: which way it runs in mixed left-to-right and
	/// right-to-left text.
	/// </summary>
	internal enum CharCategory
	{
		/// <summary>Strong left-to-right (Latin letters and most others).</summary>
		LeftToRight,
		/// <summary>Strong right-to-left (Hebrew).</summary>
		RightToLeft,
		/// <summary>Strong right-to-left Arabic letter.</summary>
		ArabicLetter,
		/// <summary>European digit.</summary>
		EuropeanNumber,
		/// <summary>Arabic-Indic digit.</summary>
		ArabicNumber,
		/// <summary>Non-spacing mark: takes the direction of the character it follows.</summary>
		NonspacingMark,
		/// <summary>White space.</summary>
		WhiteSpace,
		/// <summary>Paragraph separator.</summary>
		ParagraphSeparator,
		/// <summary>Other neutral (punctuation, symbols): takes the direction around it.</summary>
		OtherNeutral,
		/// <summary>Invisible format and control characters.</summary>
		BoundaryNeutral
	}
}
