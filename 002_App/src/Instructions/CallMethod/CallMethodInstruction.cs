using Bytecode;
using arisMvrAjO6BaP4wTdI;

namespace Instructions.CallMethod
{
	/// <summary>
	/// CallMethod (0x52): calls a method (method name, object, argument count, arguments); leaves
	/// its result. The count of arguments is on the stack; it is kept here only so that PopCount
	/// can be told (the resolver sets it from the value pushed before the action).
	/// </summary>
	internal class CallMethodInstruction : Instruction
	{
		private int argumentCount;

		internal CallMethodInstruction() : base(EffectKind.CallMethod)
		{
		}

		/// <summary>
		/// A call whose argument count is known when it is built.
		/// </summary>
		internal CallMethodInstruction(int argumentCount) : base(EffectKind.CallMethod)
		{
			this.argumentCount = argumentCount;
		}

		internal void SetArgumentCount(int count)
		{
			argumentCount = count;
		}

		internal override int PopCount => argumentCount + 3;

		internal override int PushCount => 1;

		public override string ToString()
		{
			return "callMethod";
		}
	}
}
