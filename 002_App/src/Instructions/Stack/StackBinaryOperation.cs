namespace Instructions.Stack
{
    using System.Runtime.CompilerServices;
    
    
    internal class StackBinaryOperation : InstructionSet.FillStyle
    {
        
        internal StackBinaryOperation() : 
                base(OpcodeKinds.Opcode.Effect43)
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
            return StringDecoder.Decode("YwBhAHMAdAA=");
        }
        
        static StackBinaryOperation()
        {
        }
    }
}
