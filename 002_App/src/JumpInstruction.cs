using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// WaitForFrame (0x8A): when the frame is not loaded yet, skips the given number of actions.
/// </summary>
internal class JumpInstruction : Instruction
{
	private readonly short frame;
	private readonly byte skipCount;

	internal JumpInstruction(short frame, byte skipCount) : base(EffectKind.WaitForFrame)
	{
		this.frame = frame;
		this.skipCount = skipCount;
	}

	/// <summary>
	/// Number of actions (not bytes) skipped.
	/// </summary>
	internal int GetSkipCount()
	{
		return skipCount;
	}

	internal override int ByteCount => 6;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write(frame);
		writer.Write(skipCount);
	}

	public override string ToString()
	{
		return string.Format("waitForFrame {0} skip {1}", frame, skipCount);
	}
}
