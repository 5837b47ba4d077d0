using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// With (0x94): runs the following block (of the given byte size) with the object taken from
/// the stack as scope.
/// </summary>
internal class UShortValue : Instruction
{
	private readonly ushort size;

	internal UShortValue(ushort size) : base(EffectKind.With)
	{
		this.size = size;
	}

	/// <summary>
	/// Byte size of the with block.
	/// </summary>
	internal int GetValue()
	{
		return size;
	}

	internal override int PopCount => 1;

	internal override int ByteCount => 5;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write(size);
	}

	public override string ToString()
	{
		return "with " + size;
	}
}
