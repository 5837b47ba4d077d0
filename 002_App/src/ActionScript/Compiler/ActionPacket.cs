using System.IO;
using System.Runtime.CompilerServices;

namespace ActionScript.Compiler
{
	/// <summary>
	/// Button actions of a DefineButton2 tag (a BUTTONCONDACTION record): the state changes
	/// they run on, a key code and the action records, closed with the end-of-actions flag.
	/// Bits 0 to 7 of the conditions are the record's first flag byte (bit 7 IdleToOverDown
	/// down to bit 0 IdleToOverUp; 8 is OverDownToOverUp, a release); bit 8 is OverDownToIdle.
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
		/// Writes the record. Its size field gives the offset to the next record, and is 0 for
		/// the last record of the button.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Write(BinaryWriter writer, bool isLast)
		{
			writer.Write((ushort)(isLast ? 0 : 4 + this.actions.Length));
			writer.Write((byte)(this.conditions & 0xFF));
			writer.Write((byte)(((this.keyCode & 0x7F) << 1) | ((this.conditions >> 8) & 1)));
			writer.Write(this.actions);
		}
	}
}
