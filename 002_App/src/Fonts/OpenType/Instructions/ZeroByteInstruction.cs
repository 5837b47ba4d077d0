/*
 * A bytecode instruction that takes up no space. ByteCount is 0 and Compile writes nothing, so it
 * adds no bytes to compiled output; ToString returns a decoded constant.
 */
namespace Fonts.OpenType.Instructions
{
    using System.IO;
    using System.Runtime.CompilerServices;
    
    
    internal class ZeroByteInstruction : Bytecode.Instruction
    {
        
        internal ZeroByteInstruction() : 
                base(arisMvrAjO6BaP4wTdI.EffectKind.EndWith)
        {
        }
        
        internal override int ByteCount
        {
            get
            {
                return 0;
            }
        }
        
        internal override void Compile(BinaryWriter writer)
        {
        }
        
        public override string ToString()
        {
            return StringDecoder.Decode("ZQBuAGQAIAB3AGkAdABoAA==");
        }
        
        static ZeroByteInstruction()
        {
        }
    }
}
