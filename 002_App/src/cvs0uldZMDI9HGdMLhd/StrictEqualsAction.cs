namespace cvs0uldZMDI9HGdMLhd
{
    internal class StrictEqualsAction : FillStyle
    {
        internal StrictEqualsAction() : base(OpcodeKinds.ActionCode.StrictEquals)
        {
        }

        internal override int PopCount
        {
            get
            {
                return 2;
            }
        }

        internal override int PushCount
        {
            get
            {
                return 1;
            }
        }

        public override string ToString()
        {
            return StringDecoder.Decode("sltA");
        }
    }
}
