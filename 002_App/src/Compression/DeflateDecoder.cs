/*
 * Decodes the header of a dynamic Huffman block as a resumable state machine. It reads three
 * counts, then the code-length code lengths, which build a code-length HuffmanTree, then every
 * literal and distance code length, with run-length repeats. All progress is kept in fields, so
 * when input runs short ReadDynamicBlock returns false and a later call resumes at the same state
 * and pointer. After it returns true, GetLiteralTable and GetDistanceTable slice the decoded
 * lengths into two trees.
 */
using System;
using System.Runtime.CompilerServices;
using Compression.Huffman;
using Compression.Streams;

namespace Compression
{
	internal class DeflateDecoder
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal DeflateDecoder()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ReadDynamicBlock(InputBitBuffer input)
		{
			// A case that lacks bits returns false before DropBits, so those bits stay unread for
			// the next call.
			while (true)
			{
				switch (this.state)
				{
				case StateLiteralCount:
					this.literalCodeCount = input.PeekBits(5);
					if (this.literalCodeCount < 0)
					{
						return false;
					}
					// Five bits give 0..31, so this count runs 257..288; the same pattern gives
					// 1..32 for the distance count and 4..19 for the code-length count.
					this.literalCodeCount += 257;
					input.DropBits(5);
					this.state = StateDistanceCount;
					break;
				case StateDistanceCount:
					this.distanceCodeCount = input.PeekBits(5);
					if (this.distanceCodeCount < 0)
					{
						return false;
					}
					this.distanceCodeCount++;
					input.DropBits(5);
					this.totalCodeCount = this.literalCodeCount + this.distanceCodeCount;
					// Literal lengths fill the front of this array and distance lengths follow
					// them, which is the split the two table methods copy out.
					this.codeLengths = new byte[this.totalCodeCount];
					this.state = StateCodeLengthCount;
					break;
				case StateCodeLengthCount:
					this.codeLengthCodeCount = input.PeekBits(4);
					if (this.codeLengthCodeCount < 0)
					{
						return false;
					}
					this.codeLengthCodeCount += 4;
					input.DropBits(4);
					this.codeLengthLengths = new byte[19];
					this.pointer = 0;
					this.state = StateCodeLengthLengths;
					break;
				case StateCodeLengthLengths:
					while (this.pointer < this.codeLengthCodeCount)
					{
						int length = input.PeekBits(3);
						if (length < 0)
						{
							return false;
						}
						input.DropBits(3);
						// Lengths arrive in CodeLengthOrder, so the third value read (pointer 2)
						// lands in slot 18, and slots never sent keep length 0.
						this.codeLengthLengths[DeflateDecoder.CodeLengthOrder[this.pointer]] = (byte)length;
						this.pointer++;
					}
					this.codeLengthTree = new HuffmanTree(this.codeLengthLengths);
					this.codeLengthLengths = null;
					this.pointer = 0;
					this.state = StateCodeLengths;
					break;
				case StateCodeLengths:
				{
					int symbol;
					// Masking with -16 passes only symbols 0..15, each a plain length; repeat
					// codes 16..18 and a negative result from short input both leave the loop.
					while (((symbol = this.codeLengthTree.GetSymbol(input)) & -16) == 0)
					{
						this.codeLengths[this.pointer++] = this.lastLength = (byte)symbol;
						if (this.pointer == this.totalCodeCount)
						{
							return true;
						}
					}
					if (symbol < 0)
					{
						return false;
					}
					// Symbols 17 and 18 repeat zeros, while 16 repeats the previous length and so
					// needs at least one length already read.
					if (symbol >= 17)
					{
						this.lastLength = 0;
					}
					else if (this.pointer == 0)
					{
						throw new Exception();
					}
					// Maps 16..18 to 0..2; for example, 18 reads 7 bits plus 11 for 11..138 zeros,
					// and 16 reads 2 bits plus 3 for 3..6 copies.
					this.repeatSymbol = symbol - 16;
					this.state = StateRepeat;
					break;
				}
				case StateRepeat:
				{
					int bits = DeflateDecoder.RepeatBits[this.repeatSymbol];
					int count = input.PeekBits(bits);
					if (count < 0)
					{
						return false;
					}
					input.DropBits(bits);
					count += DeflateDecoder.RepeatMinimum[this.repeatSymbol];
					// A run that would pass totalCodeCount throws rather than write beyond
					// codeLengths.
					if (this.pointer + count > this.totalCodeCount)
					{
						throw new Exception();
					}
					while (count-- > 0)
					{
						this.codeLengths[this.pointer++] = this.lastLength;
					}
					if (this.pointer == this.totalCodeCount)
					{
						return true;
					}
					this.state = StateCodeLengths;
					break;
				}
				default:
					continue;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HuffmanTree GetLiteralTable()
		{
			// Valid only after ReadDynamicBlock has returned true, since codeLengths is filled
			// there.
			byte[] array = new byte[this.literalCodeCount];
			Array.Copy(this.codeLengths, 0, array, 0, this.literalCodeCount);
			return new HuffmanTree(array);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal HuffmanTree GetDistanceTable()
		{
			byte[] array = new byte[this.distanceCodeCount];
			Array.Copy(this.codeLengths, this.literalCodeCount, array, 0, this.distanceCodeCount);
			return new HuffmanTree(array);
		}

		private const int StateLiteralCount = 0;

		private const int StateDistanceCount = 1;

		private const int StateCodeLengthCount = 2;

		private const int StateCodeLengthLengths = 3;

		private const int StateCodeLengths = 4;

		private const int StateRepeat = 5;

		private static readonly int[] RepeatMinimum = new int[]
		{
			3,
			3,
			11
		};

		private static readonly int[] RepeatBits = new int[]
		{
			2,
			3,
			7
		};

		private static readonly int[] CodeLengthOrder = new int[]
		{
			16,
			17,
			18,
			0,
			8,
			7,
			9,
			6,
			10,
			5,
			11,
			4,
			12,
			3,
			13,
			2,
			14,
			1,
			15
		};

		private byte[] codeLengthLengths;

		private byte[] codeLengths;

		private HuffmanTree codeLengthTree;

		private int state;

		private int literalCodeCount;

		private int distanceCodeCount;

		private int codeLengthCodeCount;

		private int totalCodeCount;

		private int repeatSymbol;

		private byte lastLength;

		private int pointer;
	}
}
