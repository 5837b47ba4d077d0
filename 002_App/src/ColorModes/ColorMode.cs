namespace ColorModes
{
	/// <summary>
	/// Colour space of an animated colour, with PowerPoint's values (MsoAnimColorMode);
	/// <see cref="ShapeFormats.ShapeFormat"/> reports its colour only in RGB.
	/// </summary>
	internal enum ColorMode
	{
		/// <summary>
		/// Red, green and blue.
		/// </summary>
		msoAnimColorModeRgb = 2
	}
}
