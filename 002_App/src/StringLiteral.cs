using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// SetTarget (0x8B): sets the movie clip later actions apply to (empty name: the main movie).
/// </summary>
internal class StringLiteral : Instruction
{
	private readonly string target;

	internal StringLiteral(string target) : base(EffectKind.SetTarget)
	{
		this.target = target;
	}

	internal override int ByteCount => 3 + StringReader.GetSize(target);

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		StringReader.WriteString(writer, target);
	}

	public override string ToString()
	{
		return "setTarget " + target;
	}
}
