using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using Tree.Binary;

namespace FontNameTable
{
	internal class NameRecord
	{
		private short platformId;

		private short encodingId;

		private short languageId;

		private short nameId;

		private int length;

		private int offset;

		private string recordString;

		internal virtual short EncodingId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return encodingId;
			}
		}

		internal virtual short LanguageId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return languageId;
			}
		}

		internal virtual short NameId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return nameId;
			}
		}

		internal virtual short PlatformId
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return platformId;
			}
		}

		internal virtual string RecordString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return recordString;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal NameRecord(BinaryReader reader)
		{
			// Fields are read in the stored order of the font name record, each as a big-endian
			// 16-bit value. The string itself is read later by ReadRecordString.
			platformId = BigEndianReader.ReadInt16Raw(reader);
			encodingId = BigEndianReader.ReadInt16Raw(reader);
			languageId = BigEndianReader.ReadInt16Raw(reader);
			nameId = BigEndianReader.ReadInt16Raw(reader);
			// Length and offset are unsigned 16-bit values.
			length = BigEndianReader.ReadUInt16(reader);
			offset = BigEndianReader.ReadUInt16(reader);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ReadRecordString(BinaryReader reader, int storageOffset)
		{
			StringBuilder builder = new StringBuilder();
			// The string lies at the storage offset plus this record's own offset, measured from
			// the start of the stream.
			reader.BaseStream.Seek(storageOffset + offset, SeekOrigin.Begin);
			if (this.platformId == 0)
			{
				// Platforms 0 and 3 store the string as big-endian UTF-16, two bytes per
				// character.
				builder.Append(Encoding.BigEndianUnicode.GetString(reader.ReadBytes(length)));
			}
			else if (this.platformId == 1)
			{
				// Platforms 1 and 2 use one byte per character, and each byte is widened directly
				// to a char.
				for (int j = 0; j < length; j++)
				{
					builder.Append((char)reader.ReadByte());
				}
			}
			else if (this.platformId == 2)
			{
				for (int k = 0; k < length; k++)
				{
					builder.Append((char)reader.ReadByte());
				}
			}
			else if (this.platformId == 3)
			{
				// At the end of the stream only the bytes that are there are decoded.
				builder.Append(Encoding.BigEndianUnicode.GetString(reader.ReadBytes(length)));
			}
			recordString = builder.ToString();
		}
	}
}
