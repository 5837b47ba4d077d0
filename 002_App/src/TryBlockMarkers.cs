using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// Marks where the catch section of a try block starts; writes nothing.
/// </summary>
internal class TryBeginMarker : Instruction
{
	internal TryBeginMarker() : base(EffectKind.TryBegin)
	{
	}

	public override string ToString()
	{
		return "catch";
	}
}

/// <summary>
/// Marks the end of a try block; writes nothing.
/// </summary>
internal class BlockEndMarker : Instruction
{
	internal BlockEndMarker() : base(EffectKind.BlockEnd)
	{
	}

	public override string ToString()
	{
		return "end try";
	}
}
