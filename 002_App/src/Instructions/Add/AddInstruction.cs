using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Add
{
	/// <summary>
	/// Add (0x0A): adds two numbers (SWF 4 rules).
	/// </summary>
	internal class AddInstruction : Instruction
	{
		internal AddInstruction() : base(EffectKind.Add)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "add";
		}
	}
}
