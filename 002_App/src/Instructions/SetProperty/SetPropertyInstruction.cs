using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.SetProperty
{
	/// <summary>
	/// SetProperty (0x23): sets a movie clip property (target, index, value).
	/// </summary>
	internal class SetPropertyInstruction : Instruction
	{
		internal SetPropertyInstruction() : base(EffectKind.SetProperty)
		{
		}

		internal override int PopCount => 3;

		public override string ToString()
		{
			return "setProperty";
		}
	}
}
