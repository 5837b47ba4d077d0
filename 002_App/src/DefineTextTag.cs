using System.Runtime.CompilerServices;

/// <summary>
/// DefineText2 (tag 33, SWF 3): static text whose records carry RGBA colours.
/// </summary>
internal class DefineTextTag : TextDefinitionTag
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal DefineTextTag() : base(33, 3)
	{
	}
}
