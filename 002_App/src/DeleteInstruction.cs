/*
 * Declares an instruction tagged EffectKind.Delete that reports popping two stack values and
 * pushing one result.
 */
using Bytecode;
using arisMvrAjO6BaP4wTdI;

class DeleteInstruction : Instruction
{
    internal DeleteInstruction() : base(EffectKind.Delete) { }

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
        return "delete";
    }
}
