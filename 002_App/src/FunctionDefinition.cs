using System.Collections;
using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// DefineFunction (0x9B): name, parameter names and the body. The record's length covers the
/// header up to the body size; the body's actions follow the record. A function without a
/// name leaves itself on the stack (a function literal), a named one is declared.
/// </summary>
internal class FunctionDefinition : Instruction
{
	private readonly string name;
	private readonly string[] parameters;
	private readonly ArrayList body;

	internal FunctionDefinition(string name, string[] parameters, ArrayList body) : base(EffectKind.DefineFunction)
	{
		this.name = name;
		this.parameters = parameters;
		this.body = body;
	}

	internal ArrayList Body => body;

	internal override int PushCount => (name.Length == 0) ? 1 : 0;

	/// <summary>
	/// Payload bytes before the body: name, parameter count, parameter names, body size.
	/// </summary>
	private int HeaderSize
	{
		get
		{
			int size = StringReader.GetSize(name) + 4;
			foreach (string parameter in parameters)
			{
				size += StringReader.GetSize(parameter);
			}
			return size;
		}
	}

	internal override int ByteCount => 3 + HeaderSize + new ActionSerializer().aoi(body).Length;

	internal override void Compile(BinaryWriter writer)
	{
		byte[] code = new ActionSerializer().aoi(body);
		writer.Write((byte)Code);
		writer.Write((ushort)HeaderSize);
		StringReader.WriteString(writer, name);
		writer.Write((ushort)parameters.Length);
		foreach (string parameter in parameters)
		{
			StringReader.WriteString(writer, parameter);
		}
		writer.Write((ushort)code.Length);
		writer.Write(code);
	}

	public override string ToString()
	{
		return string.Format("function {0}({1})", name, string.Join(", ", parameters));
	}
}
