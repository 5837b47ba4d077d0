using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.GetProperty
{
	/// <summary>
	/// GetProperty (0x22): reads a movie clip property (target, index).
	/// </summary>
	internal class GetPropertyInstruction : Instruction
	{
		internal GetPropertyInstruction() : base(EffectKind.GetProperty)
		{
		}

		internal override int PopCount => 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "getProperty";
		}
	}
}
