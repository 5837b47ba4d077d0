using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.InitObject
{
	/// <summary>
	/// InitObject (0x43): builds an object (count, name and value pairs). The count of name and
	/// value pairs is on the stack; it is kept here only so that PopCount can be told (the resolver
	/// sets it from the value pushed before the action).
	/// </summary>
	internal class InitObjectInstruction : Instruction
	{
		private int pairCount;

		internal InitObjectInstruction() : base(EffectKind.InitObject)
		{
		}

		internal void SetPairCount(int count)
		{
			pairCount = count;
		}

		internal override int PopCount => 2 * pairCount + 1;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "initObject";
		}
	}
}
