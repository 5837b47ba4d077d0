using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.CallFunction
{
	/// <summary>
	/// CallFunction (0x3D): calls a function by name (name, argument count, arguments); leaves its
	/// result. The count of arguments is on the stack; it is kept here only so that PopCount can be
	/// told (the resolver sets it from the value pushed before the action).
	/// </summary>
	internal class CallFunctionInstruction : Instruction
	{
		private int argumentCount;

		internal CallFunctionInstruction() : base(EffectKind.CallFunction)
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
			return "callFunction";
		}
	}
}
