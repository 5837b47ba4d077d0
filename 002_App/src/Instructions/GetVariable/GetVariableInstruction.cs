using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.GetVariable
{
	/// <summary>
	/// GetVariable (0x1C): pushes the value of a variable named by the top value.
	/// </summary>
	internal class GetVariableInstruction : Instruction
	{
		internal GetVariableInstruction() : base(EffectKind.GetVariable)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "getVariable";
		}
	}
}
