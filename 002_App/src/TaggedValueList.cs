using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

/// <summary>
/// Push (0x96) with all the values of one record, as the decoder reads it.
/// </summary>
internal class TaggedValueList : Instruction
{
	private readonly TaggedValue[] items;

	internal TaggedValueList(TaggedValue[] items) : base(EffectKind.Push)
	{
		this.items = items;
	}

	internal int GetCount()
	{
		return items.Length;
	}

	internal TaggedValue GetItem(int index)
	{
		return items[index];
	}

	internal override int PushCount => items.Length;

	internal override int ByteCount
	{
		get
		{
			int size = 3;
			foreach (TaggedValue item in items)
			{
				size += item.ValueSize;
			}
			return size;
		}
	}

	internal override void Compile(BinaryWriter writer)
	{
		base.Compile(writer);
		foreach (TaggedValue item in items)
		{
			item.WriteValue(writer);
		}
	}

	public override string ToString()
	{
		return string.Format("push ({0} values)", items.Length);
	}
}
