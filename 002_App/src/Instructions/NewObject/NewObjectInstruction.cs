using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.NewObject
{
	/// <summary>
	/// NewObject (0x40): constructs an object by constructor name (name, argument count,
	/// arguments). The count of arguments is on the stack; it is kept here only so that PopCount
	/// can be told (the resolver sets it from the value pushed before the action).
	/// </summary>
	internal class NewObjectInstruction : Instruction
	{
		private int argumentCount;

		internal NewObjectInstruction() : base(EffectKind.NewObject)
		{
		}

		internal void SetArgumentCount(int count)
		{
			argumentCount = count;
		}

		internal override int PopCount => argumentCount + 2;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "newObject";
		}
	}
}
