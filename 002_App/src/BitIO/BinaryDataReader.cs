using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace BitIO
{
	/// <summary>
	/// Little-endian SWF reader, the mirror of BinaryIO.BinaryDataWriter: byte reads of
	/// BinaryReader plus MSB-first bit fields. A byte-level read first drops the rest of a
	/// partly read byte.
	/// </summary>
	internal class BinaryDataReader : BinaryReader
	{
		private uint bitBuffer;
		private int bitsLeft;
		private byte version = 6;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BinaryDataReader(Stream stream) : base(stream, new UTF8Encoding(false))
		{
		}

		/// <summary>
		/// Reader for a given SWF version; strings are ANSI below version 6 and UTF-8 from 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BinaryDataReader(Stream stream, byte version) : this(stream)
		{
			this.version = version;
		}

		#region Bit fields

		/// <summary>
		/// Reads an unsigned bit field (UB) of <paramref name="bits"/> bits, most significant
		/// bit first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal uint ReadBits(int bits)
		{
			uint value = 0;
			for (int i = 0; i < bits; i++)
			{
				if (this.bitsLeft == 0)
				{
					this.bitBuffer = base.ReadByte();
					this.bitsLeft = 8;
				}
				this.bitsLeft--;
				value = (value << 1) | ((this.bitBuffer >> this.bitsLeft) & 1u);
			}
			return value;
		}

		/// <summary>
		/// Reads a signed bit field (SB): the first bit is the sign, extended to 32 bits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int ReadSBits(int bits)
		{
			uint value = this.ReadBits(bits);
			if (bits > 0 && bits < 32 && (value & (1u << (bits - 1))) != 0)
			{
				value |= uint.MaxValue << bits;
			}
			return unchecked((int)value);
		}

		/// <summary>
		/// Reads a 16.16 fixed-point bit field (FB).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double ReadFB(int bits)
		{
			return this.ReadSBits(bits) / 65536.0;
		}

		/// <summary>
		/// Reads one bit (true for 1).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool ReadBoolean()
		{
			return this.ReadBits(1) != 0;
		}

		/// <summary>
		/// Drops the unread bits of the current byte, so the next read starts on a byte
		/// boundary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AlignToByte()
		{
			this.bitsLeft = 0;
			this.bitBuffer = 0;
		}

		#endregion

		#region Strings

		/// <summary>
		/// Reads a SWF STRING: bytes up to a zero byte, which is consumed and not returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ReadString()
		{
			this.AlignToByte();
			List<byte> bytes = new List<byte>();
			byte value;
			while ((value = base.ReadByte()) != 0)
			{
				bytes.Add(value);
			}
			return this.GetEncoding().GetString(bytes.ToArray());
		}

		/// <summary>
		/// Reads a string of exactly <paramref name="length"/> bytes (no terminator).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadFixedString(int length)
		{
			return this.GetEncoding().GetString(this.ReadBytes(length));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Encoding GetEncoding()
		{
			return this.version >= 6 ? (Encoding)new UTF8Encoding(false) : Encoding.Default;
		}

		#endregion

		#region Byte reads (each first drops a partly read byte)

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte ReadByte()
		{
			this.AlignToByte();
			return base.ReadByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override sbyte ReadSByte()
		{
			this.AlignToByte();
			return base.ReadSByte();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override byte[] ReadBytes(int count)
		{
			this.AlignToByte();
			return base.ReadBytes(count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override short ReadInt16()
		{
			this.AlignToByte();
			return base.ReadInt16();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ushort ReadUInt16()
		{
			this.AlignToByte();
			return base.ReadUInt16();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int ReadInt32()
		{
			this.AlignToByte();
			return base.ReadInt32();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override uint ReadUInt32()
		{
			this.AlignToByte();
			return base.ReadUInt32();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override long ReadInt64()
		{
			this.AlignToByte();
			return base.ReadInt64();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override ulong ReadUInt64()
		{
			this.AlignToByte();
			return base.ReadUInt64();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override float ReadSingle()
		{
			this.AlignToByte();
			return base.ReadSingle();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override double ReadDouble()
		{
			this.AlignToByte();
			return base.ReadDouble();
		}

		#endregion
	}
}
