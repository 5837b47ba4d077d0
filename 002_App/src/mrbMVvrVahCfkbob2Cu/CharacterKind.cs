namespace mrbMVvrVahCfkbob2Cu
{
	/// <summary>
	/// What a converted element stands for. The elements only store the kind; a copy keeps the
	/// kind of its original (GroupElement's copy is made with 1, the kind of a text field).
	/// </summary>
	internal enum CharacterKind
	{
		/// <summary>
		/// A text field (GroupElement).
		/// </summary>
		EditText = 1,
		/// <summary>
		/// A vector shape (AnimationTarget).
		/// </summary>
		Shape = 2,
		/// <summary>
		/// A picture: a bitmap and the shape that shows it (BitmapShape).
		/// </summary>
		Bitmap = 3,
		/// <summary>
		/// A button (SlideObject).
		/// </summary>
		Button = 4,
		/// <summary>
		/// The paragraphs of one text shape (PptShapes.SwfMovieWriter).
		/// </summary>
		Group = 5,
		/// <summary>
		/// A placement of other elements on a frame (ShapeFrame).
		/// </summary>
		Frame = 6,
		/// <summary>
		/// A text shape's picture and text together (ContainerNode).
		/// </summary>
		Container = 8,
		/// <summary>
		/// A sound (FontCharacters.LeafNode).
		/// </summary>
		Sound = 10
	}
}
