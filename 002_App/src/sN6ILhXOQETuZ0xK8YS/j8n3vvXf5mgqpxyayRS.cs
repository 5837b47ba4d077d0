using System.Collections;
using System.Runtime.CompilerServices;

namespace sN6ILhXOQETuZ0xK8YS
{
	/// <summary>
	/// Bit-order helper for SWF flag bytes.
	/// </summary>
	internal static class j8n3vvXf5mgqpxyayRS
	{
		/// <summary>
		/// The bits of the bytes in SWF order: index 0 is the most significant bit of the first
		/// byte (a BitArray built from the bytes directly starts at the least significant one).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static BitArray auo(byte[] bytes)
		{
			BitArray bits = new BitArray(bytes.Length * 8);
			for (int i = 0; i < bits.Length; i++)
			{
				bits[i] = (bytes[i / 8] & (0x80 >> (i % 8))) != 0;
			}
			return bits;
		}
	}
}
