using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.InitArray
{
	/// <summary>
	/// InitArray (0x42): builds an array (count, elements). The count of elements is on the stack;
	/// it is kept here only so that PopCount can be told (the resolver sets it from the value
	/// pushed before the action).
	/// </summary>
	internal class InitArrayInstruction : Instruction
	{
		private int elementCount;

		internal InitArrayInstruction() : base(EffectKind.InitArray)
		{
		}

		internal void SetElementCount(int count)
		{
			elementCount = count;
		}

		internal override int PopCount => elementCount + 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "initArray";
		}
	}
}
