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

	/// <summary>Sets the loop count (0: no loop field).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void vBdSBLhcq(ushort value)
	{
		this.loopCount = value;
	}

	/// <summary>Sets SyncNoMultiple (do not start the sound while it plays).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void aorDhXGry(bool value)
	{
		this.syncNoMultiple = value;
	}

	/// <summary>Sets SyncStop (stop the sound).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void yiORpatTM(bool value)
	{
		this.syncStop = value;
	}

	/// <summary>Sets the in point in samples (0: none).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void ui(uint value)
	{
		this.inPoint = value;
	}

	/// <summary>Sets the out point in samples (0: none).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void OH0l9cFY9(uint value)
	{
		this.outPoint = value;
	}

	/// <summary>Gets the envelope points.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal List<ButtonActionCondition> pcK4LedaC()
	{
		return this.envelope;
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
