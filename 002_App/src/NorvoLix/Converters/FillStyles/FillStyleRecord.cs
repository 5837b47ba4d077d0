namespace NorvoLix.Converters.FillStyles
{
    /// <summary>
    /// Fill style built with the Effect5 kind.
    /// </summary>
    internal class FillStyleRecord : Spev20VWmFn0wE4PAGZ.FillStyle
    {
        internal FillStyleRecord()
            : base(arisMvrAjO6BaP4wTdI.iLvd3urts6yFgHpsivY.Effect5)
        { }

        public override string ToString()
        {
            return StringDecoder.le("cAByAGUAdgA=");
        }
    }
}
