namespace Values
{
	/// <summary>
	/// The decimal digit a character stands for (in any script), or None.
	/// </summary>
	internal enum CharValue
	{
		None,
		Zero,
		One,
		Two,
		Three,
		Four,
		Five,
		Six,
		Seven,
		Eight,
		Nine
	}
}
