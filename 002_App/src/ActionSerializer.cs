using System.Collections;
using System.IO;
using Bytecode;

/// <summary>
/// Turns an instruction list into action bytes. Each instruction writes itself; a run of
/// consecutive TaggedValues becomes one Push record holding all of them, which is the layout
/// the branch offsets of the generated scripts are counted for. Function bodies are written by
/// their FunctionDefinition through this class as well.
/// </summary>
internal class ActionSerializer
{
	internal ActionSerializer()
	{
	}

	/// <summary>
	/// Serializes the list; labels and other markers write nothing.
	/// </summary>
	internal byte[] aoi(ArrayList instructions)
	{
		MemoryStream stream = new MemoryStream();
		BinaryWriter writer = new BinaryWriter(stream);
		int index = 0;
		while (index < instructions.Count)
		{
			if (instructions[index] is TaggedValue)
			{
				int end = index;
				int size = 0;
				while (end < instructions.Count && instructions[end] is TaggedValue)
				{
					size += ((TaggedValue)instructions[end]).ValueSize;
					end++;
				}
				writer.Write((byte)((Instruction)instructions[index]).Code);
				writer.Write((ushort)size);
				for (; index < end; index++)
				{
					((TaggedValue)instructions[index]).WriteValue(writer);
				}
			}
			else
			{
				((Instruction)instructions[index]).Compile(writer);
				index++;
			}
		}
		writer.Flush();
		return stream.ToArray();
	}

	/// <summary>
	/// Returns the action bytes ending with the end-of-actions flag (a zero action code) that
	/// DoAction tags and button actions need: the records are walked (code, and the length of
	/// codes of 0x80 and more), and a zero byte is appended when the last one is not End.
	/// </summary>
	internal static byte[] WithEndFlag(byte[] actions)
	{
		int position = 0;
		int last = -1;
		while (position < actions.Length)
		{
			last = position;
			if (actions[position] < 0x80)
			{
				position++;
			}
			else if (position + 2 < actions.Length)
			{
				position += 3 + (actions[position + 1] | (actions[position + 2] << 8));
			}
			else
			{
				break;
			}
		}
		if (last >= 0 && position == actions.Length && actions[last] == 0)
		{
			return actions;
		}
		byte[] closed = new byte[actions.Length + 1];
		actions.CopyTo(closed, 0);
		return closed;
	}
}
