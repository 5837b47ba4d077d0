using System.Runtime.CompilerServices;

/// <summary>
/// DefineText (tag 11, SWF 1): static text whose records carry RGB colours.
/// </summary>
internal class DefineTextTagLegacy : TextDefinitionTag
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal DefineTextTagLegacy() : base(11, 1)
	{
	}
}
