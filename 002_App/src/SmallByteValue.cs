using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// WaitForFrame2 (0x8D): like WaitForFrame, with the frame taken from the stack.
/// </summary>
internal class SmallByteValue : Instruction
{
	private readonly byte skipCount;

	internal SmallByteValue(byte skipCount) : base(EffectKind.WaitForFrame2)
	{
		this.skipCount = skipCount;
	}

	/// <summary>
	/// Number of actions (not bytes) skipped.
	/// </summary>
	internal int GetSkipCount()
	{
		return skipCount;
	}

	internal override int PopCount => 1;

	internal override int ByteCount => 4;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write(skipCount);
	}

	public override string ToString()
	{
		return "waitForFrame2 skip " + skipCount;
	}
}
