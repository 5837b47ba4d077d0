using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.RandomNumber
{
	/// <summary>
	/// RandomNumber (0x30): random integer below the top value.
	/// </summary>
	internal class RandomNumberInstruction : Instruction
	{
		internal RandomNumberInstruction() : base(EffectKind.RandomNumber)
		{
		}

		internal override int PopCount => 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "randomNumber";
		}
	}
}
