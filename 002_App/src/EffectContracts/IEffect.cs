using Bytecode;

namespace EffectContracts
{
	/// <summary>
	/// State that a walk over an instruction list feeds, one instruction at a time; it can be
	/// cloned for each branch the walk follows.
	/// </summary>
	internal interface IMachineState
	{
		/// <summary>
		/// Returns a separate state that can be used on its own.
		/// </summary>
		IMachineState Clone();

		void Execute(int i, Instruction color);
	}
}
