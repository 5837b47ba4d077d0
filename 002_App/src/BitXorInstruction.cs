/*
 * Declares an instruction tagged EffectKind.BitXor that pops two stack values, pushes one, and
 * prints as "bit xor".
 */
using Bytecode;
using arisMvrAjO6BaP4wTdI;

class BitXorInstruction : Instruction
{
    internal BitXorInstruction() : base(EffectKind.BitXor) { }

    internal override int PopCount
    {
        get { return 2; }
    }

    internal override int PushCount
    {
        get { return 1; }
    }

    public override string ToString()
    {
        return "bit xor";
    }
}
