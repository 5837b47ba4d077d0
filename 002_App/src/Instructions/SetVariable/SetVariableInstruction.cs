using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.SetVariable
{
	/// <summary>
	/// SetVariable (0x1D): sets a variable (name, value).
	/// </summary>
	internal class SetVariableInstruction : Instruction
	{
		internal SetVariableInstruction() : base(EffectKind.SetVariable)
		{
		}

		internal override int PopCount => 2;

		public override string ToString()
		{
			return "setVariable";
		}
	}
}
