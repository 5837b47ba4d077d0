using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// An action the decoder does not know, kept as its whole record (code, and for codes of 0x80
/// and more the length and payload) and written back unchanged.
/// </summary>
internal class RawInstruction : Instruction
{
	private readonly byte opcode;
	private readonly byte[] record;

	internal RawInstruction(byte opcode, byte[] record) : base(EffectKind.Unknown)
	{
		this.opcode = opcode;
		this.record = record;
	}

	internal override int ByteCount => record.Length;

	internal override void Compile(BinaryWriter writer)
	{
		writer.Write(record);
	}

	public override string ToString()
	{
		return string.Format("action 0x{0:X2}", opcode);
	}
}
