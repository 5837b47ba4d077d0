/*
 * Declares an instruction tagged EffectKind.Add2 that reports popping two stack values and pushing
 * one.
 */
using Bytecode;
using arisMvrAjO6BaP4wTdI;

class AddInstruction : Instruction
{
    internal AddInstruction() : base(EffectKind.Add2) { }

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
        return "add2";
    }
}
