using AiSMqYL6ePIpU1K7v78;
using bu;

namespace Instructions.End
{
	/// <summary>
	/// Keeps base stack counts and compiled output unchanged.
	/// </summary>
	internal class EndInstruction : Instruction {

		internal EndInstruction() : base(NodeKind.End)
		{
		}

		public override string ToString()
		{
			return "end";
		}
	}
}
