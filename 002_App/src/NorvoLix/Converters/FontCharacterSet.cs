namespace NorvoLix.Converters
{
	using System.Collections.Generic;

	/// <summary>
	/// The characters the movie shows in one font: the glyphs its font tag must carry.
	/// </summary>
	internal class FontCharacterSet
	{
		internal FontCharacterSet(string fontName)
		{
			this.FontName = fontName;
			this.Characters = new List<char>();
		}

		/// <summary>
		/// Font name, as the text fields name the font.
		/// </summary>
		internal string FontName { get; }

		/// <summary>
		/// Each character once, in the order first met.
		/// </summary>
		internal List<char> Characters { get; }
	}
}
