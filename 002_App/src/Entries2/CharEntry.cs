using Categories;
using Kinds;
using Values;

namespace Entries2
{
	/// <summary>
	/// What the character tables know of one character: general category, bidirectional class
	/// and digit value.
	/// </summary>
	internal struct CharEntry
	{
		internal readonly CharKind Kind;
		internal readonly CharCategory Category;
		internal readonly CharValue Value;

		internal CharEntry(CharKind kind, CharCategory category, CharValue value)
		{
			Kind = kind;
			Category = category;
			Value = value;
		}
	}
}
