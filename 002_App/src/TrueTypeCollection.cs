using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// A TrueType collection file (.ttc): several fonts that share one file. The header ('ttcf',
/// version, font count) lists where each font's table directory starts.
/// </summary>
internal class TrueTypeCollection
{
	private string path;
	private int[] offsets;

	/// <summary>
	/// Reads the collection header: tag, version, font count, then one 32-bit offset per font.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal TrueTypeCollection(string path)
	{
		this.path = path;
		using (FileStream stream = File.OpenRead(path))
		{
			BinaryReader reader = new BinaryReader(stream);
			BigEndianReader.ReadInt32(reader);
			BigEndianReader.ReadInt32(reader);
			int count = BigEndianReader.ReadInt32(reader);
			offsets = new int[count];
			for (int i = 0; i < count; i++)
			{
				offsets[i] = BigEndianReader.ReadInt32(reader);
			}
		}
	}

	/// <summary>
	/// Reads the font at the given position of the collection (0 is the first).
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal TrueTypeFont GetFont(int index)
	{
		using (FileStream stream = File.OpenRead(path))
		{
			return TrueTypeFont.Read(new BinaryReader(stream), offsets[index]);
		}
	}
}
