using System.IO;
using System.Runtime.CompilerServices;
using arisMvrAjO6BaP4wTdI;

namespace Bytecode
{
	/// <summary>
	/// One entry of a script (AVM1 action) list. The kind is the SWF action code; a code of 0x80
	/// or more is written as a record with a 16-bit length, a lower one as a single byte, and a
	/// negative kind marks an entry that writes nothing (labels, block ends). PopCount and
	/// PushCount tell how many stack values the action takes and leaves.
	/// </summary>
	internal abstract class Instruction
	{
		private readonly EffectKind kind;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Instruction(EffectKind kind)
		{
			this.kind = kind;
		}

		/// <summary>
		/// The action code (negative for the markers).
		/// </summary>
		internal int Code
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return (int)this.kind;
			}
		}

		/// <summary>
		/// Stack values the action takes; 0 unless an action says otherwise.
		/// </summary>
		internal virtual int PopCount { get; set; }

		/// <summary>
		/// Stack values the action leaves; 0 unless an action says otherwise.
		/// </summary>
		internal virtual int PushCount { get; set; }

		/// <summary>
		/// Bytes the entry writes: 1 for a plain action, 3 (code and an empty length) for a
		/// record action without payload, 0 for a marker. Actions with a payload add its size.
		/// </summary>
		internal virtual int ByteCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				if (this.Code < 0)
				{
					return 0;
				}
				return (this.Code >= 0x80) ? 3 : 1;
			}
		}

		/// <summary>
		/// Writes the action code and, for a record action, the payload length (ByteCount less
		/// the three header bytes); actions with a payload write it after calling this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void Compile(BinaryWriter writer)
		{
			if (this.Code < 0)
			{
				return;
			}
			writer.Write((byte)this.Code);
			if (this.Code >= 0x80)
			{
				writer.Write((ushort)(this.ByteCount - 3));
			}
		}
	}
}
