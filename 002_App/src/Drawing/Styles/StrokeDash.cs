namespace Drawing.Styles
{
	/// <summary>
	/// Dash pattern of a pen stroke (<see cref="PenStyle"/>); a new pen draws solid lines.
	/// </summary>
	internal enum StrokeDash
	{
		/// <summary>
		/// An unbroken line.
		/// </summary>
		Solid
	}
}
