using System.Runtime.CompilerServices;

namespace ActionScript.Compiler
{
	/// <summary>
	/// One BUTTONCONDACTION of a DefineButton2 tag: the condition flags (8 = release inside the
	/// button), the key code (0 = none) and the serialized actions, closed with the end-of-actions flag.
	/// </summary>
	internal class ActionPacket
	{
		private readonly int conditions;
		private readonly int keyCode;
		private readonly byte[] actions;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ActionPacket(int conditions, int keyCode, byte[] actions)
		{
			this.conditions = conditions;
			this.keyCode = keyCode;
			this.actions = ActionSerializer.WithEndFlag(actions);
		}

		/// <summary>
		/// The condition field as written: the flags in the low byte, the key code in the top
		/// seven bits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ushort GetConditionField()
		{
			return (ushort)((this.conditions & 0x1FF) | (this.keyCode & 0x7F) << 9);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] GetActions()
		{
			return this.actions;
		}
	}
}
