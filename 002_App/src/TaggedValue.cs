using System;
using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// One value of a Push action (0x96): a type byte and its payload. Types: 0 string, 1 float,
/// 2 null, 3 undefined, 4 register number, 5 boolean, 6 double, 7 integer, 8 constant-pool
/// index (one byte), 9 constant-pool index (two bytes). Standing alone it is written as a Push
/// of this one value; ActionSerializer writes a run of them as one Push.
/// </summary>
internal class TaggedValue : Instruction
{
	private readonly int type;
	private readonly object value;

	internal TaggedValue(int type, object value) : base(EffectKind.Push)
	{
		this.type = type;
		this.value = value;
	}

	/// <summary>
	/// The value as an integer; counts are pushed as doubles or integers, both convert.
	/// </summary>
	internal int GetInt()
	{
		return Convert.ToInt32(value);
	}

	internal override int PushCount => 1;

	internal override int ByteCount => 3 + ValueSize;

	/// <summary>
	/// Bytes of the value inside a Push: the type byte and the payload.
	/// </summary>
	internal int ValueSize
	{
		get
		{
			switch (type)
			{
			case 0:
				return 1 + StringReader.GetSize(Convert.ToString(value));
			case 1:
			case 7:
				return 5;
			case 4:
			case 5:
			case 8:
				return 2;
			case 6:
				return 9;
			case 9:
				return 3;
			default:
				return 1;
			}
		}
	}

	/// <summary>
	/// Writes the type byte and the payload (a double as its high 32 bits first, then the low
	/// 32 bits, each little-endian).
	/// </summary>
	internal void WriteValue(BinaryWriter writer)
	{
		writer.Write((byte)type);
		switch (type)
		{
		case 0:
			StringReader.WriteString(writer, Convert.ToString(value));
			break;
		case 1:
			writer.Write(Convert.ToSingle(value));
			break;
		case 4:
		case 8:
			writer.Write(Convert.ToByte(value));
			break;
		case 5:
			writer.Write((byte)(Convert.ToBoolean(value) ? 1 : 0));
			break;
		case 6:
			byte[] bytes = BitConverter.GetBytes(Convert.ToDouble(value));
			writer.Write(bytes, 4, 4);
			writer.Write(bytes, 0, 4);
			break;
		case 7:
			writer.Write(Convert.ToInt32(value));
			break;
		case 9:
			writer.Write(Convert.ToUInt16(value));
			break;
		}
	}

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		WriteValue(writer);
	}

	public override string ToString()
	{
		return string.Format("push {0}:{1}", type, value);
	}
}
