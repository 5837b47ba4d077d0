using System.Runtime.CompilerServices;
using BinaryIO;

/// <summary>
/// SWF SOUNDENVELOPE point: position in 44 kHz samples and the left/right levels (0-32768).
/// </summary>
internal class ButtonActionCondition
{
	private uint position;
	private ushort leftLevel;
	private ushort rightLevel;

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal ButtonActionCondition()
	{
	}

	/// <summary>Sets the position (Pos44).</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void wNqARDjSk(uint value)
	{
		this.position = value;
	}

	/// <summary>Sets the left level.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void uk(ushort value)
	{
		this.leftLevel = value;
	}

	/// <summary>Sets the right level.</summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void uj(ushort value)
	{
		this.rightLevel = value;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal void WriteData(BinaryDataWriter writer)
	{
		writer.Write(this.position);
		writer.Write(this.leftLevel);
		writer.Write(this.rightLevel);
	}
}
