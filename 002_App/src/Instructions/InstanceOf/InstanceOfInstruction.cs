using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.InstanceOf
{
	/// <summary>
	/// InstanceOf (0x54): tests whether an object is an instance of a constructor.
	/// </summary>
	internal class InstanceOfInstruction : Instruction
	{
		internal InstanceOfInstruction() : base(EffectKind.InstanceOf)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "instanceOf";
		}
	}
}
