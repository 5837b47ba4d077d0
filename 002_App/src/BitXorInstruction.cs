using Bytecode;
using OpCodes;

class BitXorInstruction : Instruction
{
    internal BitXorInstruction() : base(NodeKind.BitXor) { }

    /// <summary>
    /// Takes two operands and leaves one result, a net stack change of minus one.
    /// </summary>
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
