using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// ConstantPool (0x88): the names later pushes refer to by index (push types 8 and 9).
/// </summary>
internal class StringArrayValue : Instruction
{
	private readonly string[] strings;

	internal StringArrayValue(string[] strings) : base(EffectKind.ConstantPool)
	{
		this.strings = strings;
	}

	internal override int ByteCount
	{
		get
		{
			int size = 5;
			foreach (string text in strings)
			{
				size += StringReader.GetSize(text);
			}
			return size;
		}
	}

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		writer.Write((ushort)strings.Length);
		foreach (string text in strings)
		{
			StringReader.WriteString(writer, text);
		}
	}

	public override string ToString()
	{
		return "constants " + string.Join(", ", strings);
	}
}
