using Spev20VWmFn0wE4PAGZ;

namespace Instructions
{
    internal class UnaryInstruction : FillStyle
    {
        internal UnaryInstruction()
            : base(arisMvrAjO6BaP4wTdI.iLvd3urts6yFgHpsivY.Effect75)
        {
        }

        internal override int PopCount
        {
            get { return 1; }
        }

        internal override int PushCount
        {
            get { return 1; }
        }

        public override string ToString()
        {
            return "";
        }
    }
}
