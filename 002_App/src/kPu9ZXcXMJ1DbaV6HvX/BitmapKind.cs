namespace kPu9ZXcXMJ1DbaV6HvX
{
	/// <summary>
	/// How a BitmapShape fills its rectangle with its bitmap: the SWF bitmap fill style type.
	/// </summary>
	internal enum BitmapKind : byte
	{
		/// <summary>
		/// Repeating, smoothed (0x40).
		/// </summary>
		Default = 0x40,
		/// <summary>
		/// Clipped, smoothed (0x41): pictures exported larger than they are shown.
		/// </summary>
		Standard = 0x41,
		/// <summary>
		/// Repeating, not smoothed (0x42): images already at their size.
		/// </summary>
		Image = 0x42,
		/// <summary>
		/// Clipped, not smoothed (0x43).
		/// </summary>
		NonSmoothedClipped = 0x43
	}
}
