using System.IO;
using System.IO.Compression;
using System.Runtime.CompilerServices;

namespace Compression
{
	/// <summary>
	/// zlib stream (RFC 1950) as SWF uses it for CWS movies and lossless bitmaps: a two-byte
	/// header, the raw deflate data and the Adler-32 of the input, big-endian.
	/// </summary>
	internal static class ZlibCompressor
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] Compress(byte[] data)
		{
			MemoryStream output = new MemoryStream();
			// CMF 0x78: deflate with a 32K window; FLG 0x9C makes the pair a multiple of 31.
			output.WriteByte(0x78);
			output.WriteByte(0x9C);
			using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
			{
				deflate.Write(data, 0, data.Length);
			}
			uint adler = Adler32(data);
			output.WriteByte((byte)(adler >> 24));
			output.WriteByte((byte)(adler >> 16));
			output.WriteByte((byte)(adler >> 8));
			output.WriteByte((byte)adler);
			return output.ToArray();
		}

		/// <summary>
		/// Adler-32 checksum: two sums modulo 65521, the second of the running first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static uint Adler32(byte[] data)
		{
			uint a = 1;
			uint b = 0;
			foreach (byte value in data)
			{
				a = (a + value) % 65521;
				b = (b + a) % 65521;
			}
			return (b << 16) | a;
		}
	}
}
