using System.Runtime.CompilerServices;
using BinaryIO;
using BitIO;

namespace r
{
	/// <summary>
	/// SWF RECORDHEADER: tag code and body length. The short form is one UI16
	/// (code &lt;&lt; 6 | length) for bodies under 63 bytes; the long form puts 0x3F in the
	/// length bits and the length in a following UI32.
	/// </summary>
	internal class TagWriter
	{
		/// <summary>
		/// Forces the long form even for a short body (bitmap and sound tags need it).
		/// </summary>
		internal bool CDOOjmOVV;

		private int tagCode;
		private uint length;

		/// <summary>
		/// Empty header, filled by a read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TagWriter()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TagWriter(int tagCode, int length)
		{
			this.tagCode = tagCode;
			this.length = (uint)length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TagWriter(int tagCode, int length, bool longHeader) : this(tagCode, length)
		{
			this.CDOOjmOVV = longHeader;
		}

		/// <summary>
		/// Tag code of the header.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetTagCode()
		{
			return this.tagCode;
		}

		/// <summary>
		/// Body length in bytes (without the header).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal uint UNrxDuQFX()
		{
			return this.length;
		}

		/// <summary>
		/// Sets the body length; the finaliser uses it when the body written differs from the
		/// length declared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetLength(uint value)
		{
			this.length = value;
		}

		/// <summary>
		/// True when the header is (or will be) written in the long form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsLong()
		{
			return this.CDOOjmOVV || this.length >= 0x3F;
		}

		/// <summary>
		/// Size of the header in bytes: 2 for the short form, 6 for the long one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSize()
		{
			return this.IsLong() ? 6 : 2;
		}

		/// <summary>
		/// Reads a header; a long-form header sets the long flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void rM8Nd2UCf(BinaryDataReader reader)
		{
			ushort codeAndLength = reader.ReadUInt16();
			this.tagCode = codeAndLength >> 6;
			this.length = (uint)(codeAndLength & 0x3F);
			this.CDOOjmOVV = false;
			if (this.length == 0x3F)
			{
				this.length = reader.ReadUInt32();
				this.CDOOjmOVV = true;
			}
		}

		/// <summary>
		/// Writes the header in the short or long form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void eUyfPxISj(BinaryDataWriter writer)
		{
			if (this.IsLong())
			{
				writer.Write((ushort)((this.tagCode << 6) | 0x3F));
				writer.Write(this.length);
			}
			else
			{
				writer.Write((ushort)((this.tagCode << 6) | (int)this.length));
			}
		}
	}
}
