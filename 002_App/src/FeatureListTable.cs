using System.IO;
using System.Runtime.CompilerServices;
using App.Fonts.Lookup;
using RecordTables;
using Tree.Binary;

/// <summary>
/// The OpenType feature list: a record (tag and offset) per feature, and the feature each one
/// points to, with the indexes of its lookups.
/// </summary>
internal class FeatureListTable
{
	private FeatureRecord[] records;
	private LookupTable[] features;

	/// <summary>
	/// Reads the list at an absolute offset. Feature offsets count from the start of the list.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal FeatureListTable(BinaryReader reader, int offset)
	{
		reader.BaseStream.Seek(offset, SeekOrigin.Begin);
		int count = BigEndianReader.ReadUInt16(reader);
		records = new FeatureRecord[count];
		features = new LookupTable[count];
		// All records are read before any feature, because reading a feature moves the stream.
		for (int i = 0; i < count; i++)
		{
			records[i] = new FeatureRecord(reader);
		}
		for (int i = 0; i < count; i++)
		{
			features[i] = new LookupTable(reader, offset + records[i].Offset);
		}
	}
}
