using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace BinaryIO
{
	/// <summary>
	/// Little-endian SWF writer: the byte writes of BinaryWriter plus an MSB-first bit
	/// accumulator for the SB/UB/FB bit fields. Pending bits are padded with zeros to a byte
	/// boundary before any byte-level write.
	/// </summary>
	internal class BinaryDataWriter : BinaryWriter
	{
		private uint bitBuffer;
		private int bitCount;
		private byte version = 6;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BinaryDataWriter(Stream stream) : base(stream, new UTF8Encoding(false))
		{
		}

		/// <summary>
		/// Writer for a given SWF version; strings are ANSI below version 6 and UTF-8 from 6.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal BinaryDataWriter(Stream stream, byte version) : this(stream)
		{
			this.version = version;
		}

		#region Bit fields

		/// <summary>
		/// Writes one bit (1 for true).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteBit(bool value)
		{
			this.WriteUBits(value ? 1u : 0u, 1u);
		}

		/// <summary>
		/// Writes the low <paramref name="bits"/> bits of a signed value (SB field), most
		/// significant bit first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteBits(int value, int bits)
		{
			this.WriteUBits(unchecked((uint)value), (uint)bits);
		}

		/// <summary>
		/// Writes the low <paramref name="bits"/> bits of an unsigned value (UB field), most
		/// significant bit first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteUBits(uint value, uint bits)
		{
			for (int i = (int)bits - 1; i >= 0; i--)
			{
				this.bitBuffer = (this.bitBuffer << 1) | ((value >> i) & 1u);
				this.bitCount++;
				if (this.bitCount == 8)
				{
					base.Write((byte)this.bitBuffer);
					this.bitBuffer = 0;
					this.bitCount = 0;
				}
			}
		}

		/// <summary>
		/// Writes a 16.16 fixed-point value (FB field) in <paramref name="bits"/> bits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteFB(double value, int bits)
		{
			this.WriteBits(ToFixed(value), bits);
		}

		/// <summary>
		/// Pads the pending bits with zeros and writes them as one byte; nothing happens on a
		/// byte boundary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AlignToByte()
		{
			if (this.bitCount > 0)
			{
				base.Write((byte)(this.bitBuffer << (8 - this.bitCount)));
				this.bitBuffer = 0;
				this.bitCount = 0;
			}
		}

		/// <summary>
		/// 16.16 fixed-point form of a value, as stored in FB fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int ToFixed(double value)
		{
			return (int)Math.Round(value * 65536.0);
		}

		/// <summary>
		/// Smallest SB field width that holds every value (0 when all values are 0).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetSignedBitCount(params int[] values)
		{
			int max = 0;
			foreach (int value in values)
			{
				// A negative value needs the bits of its complement plus the sign bit.
				uint magnitude = value < 0 ? (uint)~value : (uint)value;
				int bits = value == 0 ? 0 : GetUnsignedBitCount(magnitude) + 1;
				if (bits > max)
				{
					max = bits;
				}
			}
			return max;
		}

		/// <summary>
		/// Smallest UB field width that holds every value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetUnsignedBitCount(params uint[] values)
		{
			int max = 0;
			foreach (uint value in values)
			{
				int bits = 0;
				for (uint rest = value; rest != 0; rest >>= 1)
				{
					bits++;
				}
				if (bits > max)
				{
					max = bits;
				}
			}
			return max;
		}

		/// <summary>
		/// Smallest FB field width that holds every value in 16.16 fixed point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int GetFixedBitCount(params double[] values)
		{
			int[] fixedValues = new int[values.Length];
			for (int i = 0; i < values.Length; i++)
			{
				fixedValues[i] = ToFixed(values[i]);
			}
			return GetSignedBitCount(fixedValues);
		}

		#endregion

		#region Strings

		/// <summary>
		/// Writes a SWF STRING: the text and a terminating zero byte (ANSI below version 6,
		/// UTF-8 from 6), not the length-prefixed string of BinaryWriter.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(string value)
		{
			this.WriteString(value);
			base.Write((byte)0);
		}

		/// <summary>
		/// Writes the bytes of the text without a length or terminator (the caller writes the
		/// length, as in DefineFont2's font name).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteString(string value)
		{
			this.AlignToByte();
			if (!string.IsNullOrEmpty(value))
			{
				base.Write(this.GetEncoding().GetBytes(value));
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private Encoding GetEncoding()
		{
			return this.version >= 6 ? (Encoding)new UTF8Encoding(false) : Encoding.Default;
		}

		#endregion

		#region Byte writes (each first closes a pending bit field)

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Flush()
		{
			this.AlignToByte();
			base.Flush();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(bool value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(byte value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(sbyte value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(byte[] buffer)
		{
			this.AlignToByte();
			base.Write(buffer);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(byte[] buffer, int index, int count)
		{
			this.AlignToByte();
			base.Write(buffer, index, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(short value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(ushort value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(int value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(uint value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(long value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(ulong value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(float value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Write(double value)
		{
			this.AlignToByte();
			base.Write(value);
		}

		#endregion
	}
}
