using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// GetURL2 (0x9A): opens the URL and target taken from the stack; the flag byte holds the
/// send-variables method and the load-target and load-variables bits.
/// </summary>
internal class FlagByte : Instruction
{
	private readonly byte flags;

	internal FlagByte(byte flags) : base(EffectKind.GetUrl2)
	{
		this.flags = flags;
	}

	internal override int PopCount => 2;

	internal override int ByteCount => 4;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write(flags);
	}

	public override string ToString()
	{
		return "getURL2 " + flags;
	}
}
