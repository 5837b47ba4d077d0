/*
 * A bytecode instruction that declares a stack effect of two pops and one push, so each use lowers
 * the stack depth by one. It overrides only these counts and ToString, which returns a decoded
 * constant.
 */
namespace Instructions.Stack
{
    using System.Runtime.CompilerServices;
    
    
    internal class StackBinaryOperation : Bytecode.Instruction
    {
        
        internal StackBinaryOperation() : 
                base(arisMvrAjO6BaP4wTdI.EffectKind.CastOp)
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
