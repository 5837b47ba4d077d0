using System.Collections.Generic;
using System.Runtime.CompilerServices;
using BinaryIO;

/// <summary>
/// SWF SOUNDINFO: sync flags (Stop, NoMultiple) and the optional in point, out point, loop
/// count and envelope, each present when set.
/// </summary>
internal class ButtonRecordDefinition
{
	private bool syncStop;
	private bool syncNoMultiple;
	private uint inPoint;
	private uint outPoint;
	private ushort loopCount;
	private List<ButtonActionCondition> envelope = new List<ButtonActionCondition>();

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ButtonRecordDefinition()
	{
	}

	/// <summary>Size of the record in bytes.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal int GetSize()
	{
		int size = 1;
		size += this.inPoint != 0 ? 4 : 0;
		size += this.outPoint != 0 ? 4 : 0;
		size += this.loopCount != 0 ? 2 : 0;
		size += this.envelope.Count > 0 ? 1 + 8 * this.envelope.Count : 0;
		return size;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void WriteData(BinaryDataWriter writer)
	{
		writer.AlignToByte();
		writer.WriteUBits(0u, 2u);
		writer.WriteBit(this.syncStop);
		writer.WriteBit(this.syncNoMultiple);
		writer.WriteBit(this.envelope.Count > 0);
		writer.WriteBit(this.loopCount != 0);
		writer.WriteBit(this.outPoint != 0);
		writer.WriteBit(this.inPoint != 0);
		if (this.inPoint != 0)
		{
			writer.Write(this.inPoint);
		}
		if (this.outPoint != 0)
		{
			writer.Write(this.outPoint);
		}
		if (this.loopCount != 0)
		{
			writer.Write(this.loopCount);
		}
		if (this.envelope.Count > 0)
		{
			writer.Write((byte)this.envelope.Count);
			foreach (ButtonActionCondition point in this.envelope)
			{
				point.WriteData(writer);
			}
		}
	}
}
