/*
 * Bundles several instructions into one Instruction whose byte size and push and pop counts are
 * the sums of its members. Those sums are computed once, in the constructor, and compiling the
 * group writes each member in array order.
 */
using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

class LabelGroup : Instruction
{
    Instruction[] instructions;
    int byteCount;
    int popCount;
    int pushCount;

    internal LabelGroup(Instruction[] items)
        : base(EffectKind.Instruction_List)
    {
        instructions = items;
        byteCount = 0;
        pushCount = 0;
        popCount = 0;
        // Pushes and pops are totalled separately, so members popping 2 and 2 give popCount 4.
        foreach (Instruction item in items)
        {
            byteCount += item.ByteCount;
            pushCount += item.PushCount;
            popCount += item.PopCount;
        }
    }

    internal Instruction[] GetInstructions()
    {
        return instructions;
    }

    internal override int ByteCount
    {
        get { return byteCount; }
    }

    internal override int PushCount
    {
        get { return pushCount; }
        // The setter ignores assignments, so the totals computed at construction stay in effect.
        set { }
    }

    internal override int PopCount
    {
        get { return popCount; }
        set { }
    }

    internal override void Compile(BinaryWriter writer)
    {
        for (int index = 0; index < instructions.Length; index++)
        {
            Instruction instruction = instructions[index];
            instruction.Compile(writer);
        }
    }
}
