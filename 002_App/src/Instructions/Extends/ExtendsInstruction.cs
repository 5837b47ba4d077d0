using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.Extends
{
	/// <summary>
	/// Extends (0x69): makes a constructor inherit from a superclass (subclass, superclass).
	/// </summary>
	internal class ExtendsInstruction : Instruction
	{
		internal ExtendsInstruction() : base(EffectKind.Extends)
		{
		}

		internal override int PopCount => 2;

		public override string ToString()
		{
			return "extends";
		}
	}
}
