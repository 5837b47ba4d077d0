namespace GCepuF1CVHTNGsGjMrE
{
	/// <summary>
	/// The ranges ShapeIdAllocation.IdPool hands depths and ids from. The first ten have a
	/// range of their own (in the order IdPool tests them); the others draw from the shape
	/// range, as IdPool does for every category it does not list.
	/// </summary>
	internal enum IdCategory
	{
		Slide = 0,
		Background = 1,
		Image = 2,
		Shape = 3,
		/// <summary>
		/// Paragraph depths, ten apart, on the shared counter.
		/// </summary>
		Text = 4,
		Font = 5,
		Sprite = 6,
		Sound = 7,
		Button = 8,
		Action = 9,
		/// <summary>
		/// The strips that clip a Blinds effect.
		/// </summary>
		Mask = 10,
		/// <summary>
		/// A button that shows the same image in every state.
		/// </summary>
		Hotspot = 11,
		/// <summary>
		/// A picture button, such as the movie's click area or the trial logo.
		/// </summary>
		Picture = 12,
		/// <summary>
		/// The depth of a slide transition's pieces.
		/// </summary>
		Depth = 13
	}
}
