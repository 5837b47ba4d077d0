namespace AAyKqtjZ3XEw9xhxxMD
{
	/// <summary>
	/// What a SlideObject (a button character) is made from and how it reacts.
	/// </summary>
	internal enum ObjectKind
	{
		/// <summary>
		/// One bitmap-filled rectangle over the element's bounds, the same in every state.
		/// </summary>
		Picture = 0,
		/// <summary>
		/// One image shown in every state.
		/// </summary>
		Hotspot = 1,
		/// <summary>
		/// A navigation button: up, over and down images.
		/// </summary>
		Button = 2,
		/// <summary>
		/// The picture of a sound or video shape: up, over and down images from one file.
		/// </summary>
		Image = 3
	}
}
