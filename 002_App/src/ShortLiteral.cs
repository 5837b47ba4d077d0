using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// GotoFrame (0x81): goes to a frame given by its zero-based index.
/// </summary>
internal class ShortLiteral : Instruction
{
	private readonly short frame;

	internal ShortLiteral(short frame) : base(EffectKind.GotoFrame)
	{
		this.frame = frame;
	}

	internal override int ByteCount => 5;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write(frame);
	}

	public override string ToString()
	{
		return "gotoFrame " + frame;
	}
}
