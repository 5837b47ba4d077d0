/*
 * Declares the StrictEquals instruction, which reports two operands taken and one result produced.
 */
namespace cvs0uldZMDI9HGdMLhd
{
    internal class StrictEqualsAction : Bytecode.Instruction
    {
        internal StrictEqualsAction() : base(arisMvrAjO6BaP4wTdI.EffectKind.StrictEquals)
        {
        }

        internal override int PopCount
        {
            get
            {
                return 2;
            }
        }

        internal override int PushCount
        {
            get
            {
                return 1;
            }
        }

        public override string ToString()
        {
            // The display text is decoded from an encoded literal on each call.
            return StringDecoder.Decode("sltA");
        }
    }
}
