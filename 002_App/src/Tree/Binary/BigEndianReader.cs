/*
 * Decodes big-endian integers from a BinaryReader. Each method reads a fixed number of bytes and
 * combines them most significant byte first, most of them through BytesToInt, while ReadInt16Raw
 * and ReadInt64 combine the bytes themselves.
 */
using System;
using System.IO;

namespace Tree.Binary
{
	internal class BigEndianReader
	{
		/// <summary>
		/// Walks the array from its last byte and shifts each byte 8 bits further than the one
		/// before, so {0x01, 0x02} gives 0x02 + (0x01 &lt;&lt; 8) = 258. An empty array gives 0,
		/// and a short read near the end of the stream yields a value built from fewer bytes.
		/// </summary>
		internal static int BytesToInt(byte[] bytes)
		{
			if (bytes == null)
			{
				throw new System.ArgumentNullException("bytes");
			}
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int num4 = bytes.Length;
			while (num3 < num4)
			{
				num += ((int)bytes[num4 - 1 - num3] << num2);
				num2 += 8;
				num3++;
			}
			return num;
		}

		internal static int ReadInt32(System.IO.BinaryReader reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			return BigEndianReader.BytesToInt(reader.ReadBytes(4));
		}

		internal static int ReadUInt16(System.IO.BinaryReader reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			return BigEndianReader.BytesToInt(reader.ReadBytes(2));
		}

		internal static short ReadInt16Raw(System.IO.BinaryReader reader)
		{
			byte[] array = reader.ReadBytes(2);
			return (short)((int)array[0] << 8 | (int)array[1]);
		}

		/// <summary>
		/// The result is an int, so the four bytes FF FF FF FF come out as -1 rather than as an
		/// unsigned value.
		/// </summary>
		internal static int ReadUInt32(System.IO.BinaryReader reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			return BigEndianReader.BytesToInt(reader.ReadBytes(4));
		}

		/// <summary>
		/// Unlike ReadUInt16, the cast to short makes the bytes FF FF read as -1.
		/// </summary>
		internal static short ReadInt16(System.IO.BinaryReader reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			return (short)BigEndianReader.BytesToInt(reader.ReadBytes(2));
		}

		internal static long ReadInt64(System.IO.BinaryReader reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			byte[] bytes = reader.ReadBytes(8);
			long value = 0;
			for (int i = 0; i < bytes.Length; i++)
			{
				value = (value << 8) | bytes[i];
			}
			return value;
		}

		internal static int ReadByte(System.IO.BinaryReader reader)
		{
			if (reader == null)
			{
				throw new System.ArgumentNullException("reader");
			}
			return BigEndianReader.BytesToInt(reader.ReadBytes(1));
		}
	}
}
