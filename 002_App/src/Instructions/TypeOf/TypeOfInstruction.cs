using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.TypeOf
{
	/// <summary>
	/// TypeOf (0x44): type name of the top value.
	/// </summary>
	internal class TypeOfInstruction : Instruction
	{
		internal TypeOfInstruction() : base(EffectKind.TypeOf)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "typeOf";
		}
	}
}
