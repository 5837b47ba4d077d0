using System.IO;
using System.Runtime.CompilerServices;
using Tree.Binary;

/// <summary>
/// An OpenType language system of a script: the indexes, into the feature list, of the features
/// that apply to it.
/// </summary>
internal class LangSysTable
{
	private int requiredFeatureIndex;
	private int[] featureIndexes;

	/// <summary>
	/// Reads lookupOrder (reserved), the required feature index (0xFFFF for none), the feature
	/// count and the feature indexes, from the reader's position.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal LangSysTable(BinaryReader reader)
	{
		BigEndianReader.ReadUInt16(reader);
		requiredFeatureIndex = BigEndianReader.ReadUInt16(reader);
		int count = BigEndianReader.ReadUInt16(reader);
		featureIndexes = new int[count];
		for (int i = 0; i < count; i++)
		{
			featureIndexes[i] = BigEndianReader.ReadUInt16(reader);
		}
	}
}
