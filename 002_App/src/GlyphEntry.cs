using System.Runtime.CompilerServices;

/// <summary>
/// SWF GLYPHENTRY of a static text: the character it shows, and its glyph index in the font
/// and advance in twips, which the font that holds the character's glyph provides.
/// </summary>
internal class GlyphEntry
{
	private readonly char character;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal GlyphEntry(char character)
	{
		this.character = character;
	}

	internal char Character
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		get { return this.character; }
	}

	/// <summary>Index of the glyph in the font's glyph table.</summary>
	internal int GlyphIndex { get; set; }

	/// <summary>Distance to the next glyph, in twips.</summary>
	internal int Advance { get; set; }
}
