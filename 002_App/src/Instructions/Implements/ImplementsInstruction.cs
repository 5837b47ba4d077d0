/*
 * Models an implements instruction that pops a settable number of operands plus two values, and
 * pushes one result.
 */
using arisMvrAjO6BaP4wTdI;
using Bytecode;

namespace Instructions.Implements
{
	internal class ImplementsInstruction : Instruction {

		private int operandCount;

		internal ImplementsInstruction() : base(EffectKind.ImplementsOp)
		{
		}

		/// <summary>
		/// The count stays 0 until SetOperandCount is called, so this pops 2; with 3 operands it
		/// pops 5.
		/// </summary>
		internal override int PopCount => operandCount + 2;

		internal override int PushCount => 1;

		internal int GetOperandCount()
		{
			return operandCount;
		}

		internal void SetOperandCount(int e)
		{
			operandCount = e;
		}

		public override string ToString()
		{
			return "implements";
		}
	}
}
