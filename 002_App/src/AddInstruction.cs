using Bytecode;
using OpCodes;

class AddInstruction : Instruction
{
    internal AddInstruction() : base(NodeKind.Add2) { }

    /// <summary>
    /// Two values in, one result out, so stack depth falls by one.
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
        return "add2";
    }
}
