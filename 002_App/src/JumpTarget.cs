using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// A branch action: its payload is a signed 16-bit byte offset counted from the end of the
/// action. LabelId names the LabelNode the offset lands on, so walks over the list can follow
/// the branch without counting bytes.
/// </summary>
internal abstract class JumpTarget : Instruction
{
	private readonly int offset;

	internal JumpTarget(EffectKind kind, int offset, int labelId) : base(kind)
	{
		this.offset = offset;
		LabelId = labelId;
	}

	/// <summary>
	/// Byte offset from the end of this action to its target.
	/// </summary>
	internal int Offset => offset;

	internal int LabelId { get; set; }

	internal override int ByteCount => 5;

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write((short)offset);
	}
}

/// <summary>
/// If (0x9D): pops a value and branches when it is true.
/// </summary>
internal class IntValue : JumpTarget
{
	internal IntValue(int offset) : base(EffectKind.If, offset, 0)
	{
	}

	internal IntValue(int offset, int labelId) : base(EffectKind.If, offset, labelId)
	{
	}

	internal override int PopCount => 1;

	public override string ToString()
	{
		return string.Format("if {0} (> {1})", Offset, LabelId);
	}
}

/// <summary>
/// Jump (0x99): always branches.
/// </summary>
internal class IntOperand : JumpTarget
{
	internal IntOperand(int offset) : base(EffectKind.Jump, offset, 0)
	{
	}

	internal IntOperand(int offset, int labelId) : base(EffectKind.Jump, offset, labelId)
	{
	}

	public override string ToString()
	{
		return string.Format("jump {0} (> {1})", Offset, LabelId);
	}
}
