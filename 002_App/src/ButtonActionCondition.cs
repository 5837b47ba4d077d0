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
	internal void WriteData(BinaryDataWriter writer)
	{
		writer.Write(this.position);
		writer.Write(this.leftLevel);
		writer.Write(this.rightLevel);
	}
}
