using System.IO;
using System.Runtime.CompilerServices;

/// <summary>
/// Base of the font tables that hold a TrueType instruction program (fpgm, prep): the program is
/// kept as its raw bytes.
/// </summary>
internal abstract class FontTableBase
{
	private byte[] instructions;

	/// <summary>
	/// Reads length bytes of instructions from the reader's current position.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected void ReadData(BinaryReader reader, int length)
	{
		instructions = reader.ReadBytes(length);
	}
}
