using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.NewMethod
{
	/// <summary>
	/// NewMethod (0x53): constructs an object with a constructor held in a member (name, object,
	/// argument count, arguments). The count of arguments is on the stack; it is kept here only so
	/// that PopCount can be told (the resolver sets it from the value pushed before the action).
	/// </summary>
	internal class NewMethodInstruction : Instruction
	{
		private int argumentCount;

		internal NewMethodInstruction() : base(EffectKind.NewMethod)
		{
		}

		internal void SetArgumentCount(int count)
		{
			argumentCount = count;
		}

		internal override int PopCount => argumentCount + 3;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "newMethod";
		}
	}
}
