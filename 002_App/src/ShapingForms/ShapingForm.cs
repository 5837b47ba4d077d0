namespace ShapingForms
{
	/// <summary>
	/// The contextual form of an Arabic letter. The values are the ones the presentation-form
	/// table of ArabicShaper is keyed on.
	/// </summary>
	internal enum ShapingForm
	{
		/// <summary>Joined to the next letter only.</summary>
		Initial = 0,
		/// <summary>Joined on both sides.</summary>
		Medial = 1,
		/// <summary>Joined to the previous letter only.</summary>
		Final = 2,
		/// <summary>Not joined.</summary>
		Isolated = 3
	}
}
