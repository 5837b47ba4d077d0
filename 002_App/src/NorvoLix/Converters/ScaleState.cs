namespace NorvoLix.Converters
{
	/// <summary>
	/// Whether a scale value was given: Undefined stands for the int.MinValue marker
	/// (FenviTecConverter.GetScaleState), Defined for any other value.
	/// </summary>
	internal enum ScaleState
	{
		Undefined,
		Defined
	}
}
