using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.GetMember
{
	/// <summary>
	/// GetMember (0x4E): reads a member of an object (object, name).
	/// </summary>
	internal class GetMemberInstruction : Instruction
	{
		internal GetMemberInstruction() : base(EffectKind.GetMember)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "getMember";
		}
	}
}
