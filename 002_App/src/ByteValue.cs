using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// StoreRegister (0x87): copies the top value into a register; the stack stays as it is.
/// </summary>
internal class ByteValue : Instruction
{
	private readonly byte register;

	internal ByteValue(byte register) : base(EffectKind.StoreRegister)
	{
		this.register = register;
	}

	internal override int ByteCount => 4;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write(register);
	}

	public override string ToString()
	{
		return "storeRegister " + register;
	}
}
