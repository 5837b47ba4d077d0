/*
 * Defines a FillStyle of kind arisMvrAjO6BaP4wTdI.iLvd3urts6yFgHpsivY.CuscOyNhb3 whose counts pop
 * two values and push one, so the depth drops by one, and whose text form is empty.
 */
using Spev20VWmFn0wE4PAGZ;

namespace Operations
{
    internal class BinaryInstruction : FillStyle
    {
        internal BinaryInstruction()
            : base(arisMvrAjO6BaP4wTdI.iLvd3urts6yFgHpsivY.CuscOyNhb3)
        {
        }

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
            return "";
        }
    }
}
