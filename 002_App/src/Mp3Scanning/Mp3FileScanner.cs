/*
 * Decides whether a file looks like MPEG audio by searching for three consecutive valid frame
 * headers. IsValidMp3File reads four bytes at each offset, packs them with ReadHeader and checks
 * them with IsValidFrameHeader. On a match it uses GetFrameLength, which draws on GetBitrate and
 * GetSampleRate, to jump to where the next header must begin. Only the first Length/scanDivisor
 * bytes are scanned.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Mp3Scanning
{
	internal class Mp3FileScanner
	{
		private string filePath;

		/// <summary>
		/// A value of 1 scans the whole file; 2 stops after about half of it.
		/// </summary>
		private int scanDivisor = 1;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Mp3FileScanner(string filePath)
		{
			this.filePath = filePath;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Mp3FileScanner(string filePath, int scanDivisor)
		{
			this.filePath = filePath;
			this.scanDivisor = scanDivisor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsValidMp3File()
		{
			if (!File.Exists(this.filePath))
			{
				throw new FileNotFoundException(this.filePath + " was not found");
			}
			using (FileStream fileStream = new FileStream(this.filePath, FileMode.Open, FileAccess.Read))
			{
				int offset = 0;
				byte[] buffer = new byte[4];
				do
				{
					fileStream.Position = (long)offset;
					fileStream.Read(buffer, 0, 4);
					// Without a header match, the offset advances one byte at a time.
					offset++;
					uint header = this.ReadHeader(buffer);
					if (this.IsValidFrameHeader(header))
					{
						// Read has already moved four bytes past the header, so subtracting 4
						// lands exactly one frame length after it.
						fileStream.Position = fileStream.Position + (long)this.GetFrameLength(header) - 4L;
						fileStream.Read(buffer, 0, 4);
						header = this.ReadHeader(buffer);
						if (this.IsValidFrameHeader(header))
						{
							fileStream.Position = fileStream.Position + (long)this.GetFrameLength(header) - 4L;
							fileStream.Read(buffer, 0, 4);
							header = this.ReadHeader(buffer);
							if (this.IsValidFrameHeader(header))
							{
								return true;
							}
							// A broken chain skips 1000 bytes past the current position instead of
							// retrying the next byte.
							offset = (int)fileStream.Position + 1000;
							fileStream.Position = (long)offset;
							continue;
						}
						offset = (int)fileStream.Position + 1000;
						fileStream.Position = (long)offset;
						continue;
					}
				}
				while (!(fileStream.Position > fileStream.Length / (long)this.scanDivisor));
				return false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsValidFrameHeader(uint header)
		{
			// Follows the MPEG audio header layout: all 11 sync bits set, version not the reserved
			// code 1, layer not reserved 0, bitrate index neither 0 nor 15, sample-rate index not
			// 3, and emphasis not 2.
			return (header >> 21 & 2047u) == 2047u && (header >> 19 & 3u & 3u) != 1u && (header >> 17 & 3u & 3u) != 0u && (header >> 12 & 15u & 15u) != 0u && (header >> 12 & 15u & 15u) != 15u && (header >> 10 & 3u & 3u) != 3u && (header & 3u & 3u) != 2u;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetFrameLength(uint header)
		{
			int layer = (int)(header >> 17 & 3u);
			int bitrateIndex = (int)(header >> 12 & 15u);
			int frequencyIndex = (int)(header >> 10 & 3u);
			int padding = (int)(header >> 9 & 1u);
			int version = (int)(header >> 19 & 3u);
			int bitrate;
			try
			{
				// Index errors fall back to 1 rather than propagating.
				bitrate = this.GetBitrate(layer, version, bitrateIndex) * 1000;
			}
			catch (IndexOutOfRangeException)
			{
				bitrate = 1;
			}
			int sampleRate;
			try
			{
				sampleRate = this.GetSampleRate(frequencyIndex, version);
			}
			catch (IndexOutOfRangeException)
			{
				sampleRate = 1;
			}
			// For header FF FB 90 64 (version 3, layer code 1, bitrate index 9, frequency index
			// 0), this gives 144*128000/44100 = 417, or 418 with padding.
			if (padding == 0)
			{
				return 144 * bitrate / sampleRate;
			}
			return 144 * bitrate / sampleRate + 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int GetBitrate(int layer, int version, int bitrateIndex)
		{
			int[,] table = new int[,]
			{
				{
					0,
					32,
					64,
					96,
					128,
					160,
					192,
					224,
					256,
					288,
					320,
					352,
					384,
					416,
					448,
					0
				},
				{
					0,
					32,
					48,
					56,
					64,
					80,
					96,
					112,
					128,
					160,
					192,
					224,
					256,
					320,
					384,
					0
				},
				{
					0,
					32,
					40,
					48,
					56,
					64,
					80,
					96,
					112,
					128,
					160,
					192,
					224,
					256,
					320,
					0
				},
				{
					0,
					32,
					48,
					56,
					64,
					80,
					96,
					112,
					128,
					144,
					160,
					176,
					192,
					224,
					256,
					0
				},
				{
					0,
					8,
					16,
					24,
					32,
					40,
					48,
					56,
					64,
					80,
					96,
					112,
					128,
					144,
					160,
					0
				}
			};
			if (bitrateIndex > 15)
			{
				throw new IndexOutOfRangeException("bit index incorrect size");
			}
			// Version 3 uses rows 0 to 2 for layer codes 3, 2 and 1; versions 2 and 0 use row 3
			// for layer code 3 and row 4 for lower codes; any other combination returns 0.
			if (version == 3 && layer == 3)
			{
				return table[0, bitrateIndex];
			}
			if (version == 3 && layer == 2)
			{
				return table[1, bitrateIndex];
			}
			if (version == 3 && layer == 1)
			{
				return table[2, bitrateIndex];
			}
			if (version == 2 || version == 0)
			{
				if (layer == 3)
				{
					return table[3, bitrateIndex];
				}
			}
			if ((version == 2 || version == 0) && layer < 3)
			{
				return table[4, bitrateIndex];
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetSampleRate(int frequencyIndex, int version)
		{
			int[,] table = new int[,]
			{
				{
					44100,
					48000,
					32000
				},
				{
					22050,
					24000,
					16000
				}
			};
			if (frequencyIndex > 2)
			{
				throw new IndexOutOfRangeException("frequency index incorrect size");
			}
			// Version 1 falls through to 0.
			if (version == 3)
			{
				return table[0, frequencyIndex];
			}
			if (version == 2 || version == 0)
			{
				return table[1, frequencyIndex];
			}
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal uint ReadHeader(byte[] bytes)
		{
			// Combined big-endian, with the first byte in the top eight bits.
			return (bytes[0] & 255u) << 24 | (bytes[1] & 255u) << 16 | (bytes[2] & 255u) << 8 | (bytes[3] & 255u);
		}
	}
}
