namespace JoiningTypes
{
	/// <summary>
	/// How a character of a cursive script (Arabic, Syriac, N'Ko) joins its neighbours.
	/// </summary>
	internal enum JoiningType
	{
		/// <summary>Does not join (hamza, digits, Latin letters).</summary>
		none,
		/// <summary>Joins only the character before it (alef, dal, reh, waw).</summary>
		RightJoining,
		/// <summary>Joins on both sides (beh, seen, lam ...).</summary>
		DualJoining,
		/// <summary>Makes its neighbours join without changing form itself (tatweel, ZWJ).</summary>
		JoinCausing,
		/// <summary>Skipped when joining is decided (marks).</summary>
		Transparent
	}
}
