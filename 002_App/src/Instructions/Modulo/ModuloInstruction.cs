using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Modulo
{
	/// <summary>
	/// Modulo (0x3F): remainder of a division.
	/// </summary>
	internal class ModuloInstruction : Instruction
	{
		internal ModuloInstruction() : base(EffectKind.Modulo)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "modulo";
		}
	}
}
