namespace NorvoLix.Converters.FillStyles
{
    /// <summary>
    /// PreviousFrame action (0x05): goes to the previous frame.
    /// </summary>
    internal class FillStyleRecord : Bytecode.Instruction
    {
        internal FillStyleRecord()
            : base(arisMvrAjO6BaP4wTdI.EffectKind.PreviousFrame)
        { }

        public override string ToString()
        {
            return StringDecoder.le("cAByAGUAdgA=");
        }
    }
}
