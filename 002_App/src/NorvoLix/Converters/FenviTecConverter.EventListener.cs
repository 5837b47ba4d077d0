namespace NorvoLix.Converters
{
	// The switch the converted buttons and frame scripts read, kept in a part of its own so
	// that they build while the rest of the converter waits for its pipeline.
	public partial class FenviTecConverter
	{
		/// <summary>
		/// For listeners
		/// </summary>
		private static bool notRenderEventListener;

		/// <summary>
		/// Indicates if effect listener should be called
		/// </summary>
		public static bool NotRenderEventListener
		{
			get => notRenderEventListener;
			set => notRenderEventListener = value;
		}
	}
}
