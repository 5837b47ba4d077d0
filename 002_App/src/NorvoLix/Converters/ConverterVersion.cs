namespace NorvoLix.Converters
{
	/// <summary>
	/// Installed PowerPoint, by the major version number of its ProgID
	/// (PowerPoint.Application.NN under CurVer); the converter casts that number to this type.
	/// </summary>
	public enum ConverterVersion
	{
		PowerPoint2003 = 11,
		PowerPoint2007 = 12,
		PowerPoint2010 = 14
	}

	/// <summary>
	/// Form of the presentation the converter works from: Office2007 when the slide XML of the
	/// package is read beside the object model, Office2003 when only the object model is used.
	/// </summary>
	public enum ExportFormatVersion
	{
		Office2003,
		Office2007
	}
}
