namespace AnimationModes
{
	/// <summary>
	/// Whether an effect's repeated runs add up, with PowerPoint's values (MsoAnimAccumulate);
	/// <see cref="ShapeFormats.ShapeFormat"/> reports its amount only when they always do.
	/// </summary>
	internal enum AccumulateMode
	{
		/// <summary>
		/// Each run starts from the end of the one before.
		/// </summary>
		msoAnimAccumulateAlways = 2
	}
}
