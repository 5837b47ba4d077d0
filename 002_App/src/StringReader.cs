using System.IO;
using System.Text;

/// <summary>
/// Reads and writes the null-terminated UTF-8 strings of script records (SWF 6 and later).
/// </summary>
internal static class StringReader
{
	/// <summary>
	/// Reads bytes up to the terminating zero (which is consumed) and decodes them as UTF-8.
	/// </summary>
	internal static string ReadString(BinaryReader reader)
	{
		MemoryStream bytes = new MemoryStream();
		byte value = reader.ReadByte();
		while (value != 0)
		{
			bytes.WriteByte(value);
			value = reader.ReadByte();
		}
		return Encoding.UTF8.GetString(bytes.ToArray());
	}

	/// <summary>
	/// Writes the text as UTF-8 followed by a zero byte.
	/// </summary>
	internal static void WriteString(BinaryWriter writer, string text)
	{
		writer.Write(Encoding.UTF8.GetBytes(text));
		writer.Write((byte)0);
	}

	/// <summary>
	/// Bytes WriteString writes for the text, terminator included.
	/// </summary>
	internal static int GetSize(string text)
	{
		return Encoding.UTF8.GetByteCount(text) + 1;
	}
}
