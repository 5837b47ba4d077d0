using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.SetMember
{
	/// <summary>
	/// SetMember (0x4F): sets a member of an object (object, name, value).
	/// </summary>
	internal class SetMemberInstruction : Instruction
	{
		internal SetMemberInstruction() : base(EffectKind.SetMember)
		{
		}

		internal override int PopCount => 3;

		public override string ToString()
		{
			return "setMember";
		}
	}
}
