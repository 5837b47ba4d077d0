/*
 * Defines an instruction of kind EffectKind.ConvertToString whose counts pop one value and push
 * one, which leaves the depth unchanged, and whose text form is empty.
 */
using Bytecode;

namespace Instructions
{
    internal class UnaryInstruction : Instruction
    {
        internal UnaryInstruction()
            : base(arisMvrAjO6BaP4wTdI.EffectKind.ConvertToString)
        {
        }

        internal override int PopCount
        {
            get { return 1; }
        }

        internal override int PushCount
        {
            get { return 1; }
        }

        public override string ToString()
        {
            return "";
        }
    }
}
