/*
 * An instruction of kind EndWaitForFrame that appears as "end waitForFrame" in listings but writes
 * no bytes.
 */
namespace FrameWaits
{
	internal class NopMarker : Bytecode.Instruction
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal NopMarker() : base(arisMvrAjO6BaP4wTdI.EffectKind.EndWaitForFrame)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return "end waitForFrame";
		}

		/// <summary>
		/// Zero matches the empty Compile below, and any nonzero size would disagree with what is
		/// actually emitted.
		/// </summary>
		internal override int ByteCount
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return 0;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal override void Compile(System.IO.BinaryWriter writer)
		{
		}
	}
}
