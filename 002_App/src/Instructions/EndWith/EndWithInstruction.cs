using System.IO;
using AiSMqYL6ePIpU1K7v78;
using bu;

namespace Instructions.EndWith
{
	internal class EndWithInstruction : Instruction {

		internal EndWithInstruction() : base(NodeKind.EndWith)
		{
		}

		public override string ToString()
		{
			return "end with";
		}

		/// <summary>
		/// Writes no bytes, so it takes no space in compiled output.
		/// </summary>
		internal override int ByteCount => 0;

		internal override void Compile(BinaryWriter e)
		{
		}
	}
}
