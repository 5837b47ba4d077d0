/*
 * Marks a try-end point tagged TrycatchFinally that takes zero bytes and writes nothing when
 * compiled.
 */
using System.IO;
using Bytecode;
using arisMvrAjO6BaP4wTdI;

class TryEndMarker : Instruction
{
    internal TryEndMarker() : base(EffectKind.TrycatchFinally) { }

    public override string ToString()
    {
        return "finally ";
    }

    internal override int ByteCount
    {
        get { return 0; }
    }

    internal override void Compile(BinaryWriter writer)
    {
    }
}
