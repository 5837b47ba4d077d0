namespace Records
{
	/// <summary>
	/// Common base of the SWF records that are written bit by bit (the shape records); the
	/// record classes carry their own reading, sizing and writing.
	/// </summary>
	internal abstract class RecordBase
	{
	}
}
