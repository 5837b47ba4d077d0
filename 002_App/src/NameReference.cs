using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// GoToLabel (0x8C): goes to the frame with the given label.
/// </summary>
internal class NameReference : Instruction
{
	private readonly string label;

	internal NameReference(string label) : base(EffectKind.GoToLabel)
	{
		this.label = label;
	}

	internal override int ByteCount => 3 + StringReader.GetSize(label);

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		StringReader.WriteString(writer, label);
	}

	public override string ToString()
	{
		return "gotoLabel " + label;
	}
}
