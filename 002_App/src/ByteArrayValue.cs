using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// GotoFrame2 (0x9F): goes to the frame taken from the stack; the payload (play flag and
/// optional scene bias) is kept as read.
/// </summary>
internal class ByteArrayValue : Instruction
{
	private readonly byte[] payload;

	internal ByteArrayValue(byte[] payload) : base(EffectKind.GotoFrame2)
	{
		this.payload = payload;
	}

	internal override int PopCount => 1;

	internal override int ByteCount => 3 + payload.Length;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write(payload);
	}

	public override string ToString()
	{
		return "gotoFrame2";
	}
}
