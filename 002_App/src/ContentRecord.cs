/// <summary>
/// Base of the OpenType class definition tables, which give glyphs a class number: format 1 (a
/// value per glyph from a start glyph on) or format 2 (ranges of glyphs).
/// </summary>
internal abstract class ContentRecord
{
	internal abstract int Format { get; }
}
