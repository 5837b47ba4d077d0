/*
 * Reads a range table through the base constructor and then sets Format to 2. First, Last and
 * Lookup all return 0 whatever the input. The 256-entry array is allocated at construction, and no
 * member shown here reads it or writes to it.
 */
using System.IO;

namespace LookupTables
{
    internal class FixedRangeTable : RangeTableBase
    {
        /// <summary>
        /// The array has a fixed length of 256 entries, which does not depend on anything in the
        /// stream.
        /// </summary>
        private short[] values = new short[256];

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal FixedRangeTable(BinaryReader reader) : base(reader)
        {
            // This runs after the base constructor has read from the stream, so 2 is the value
            // left in Format for this type.
            Format = 2;
        }

        internal override int First
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        internal override int Last
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return 0;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal override int Lookup(int index)
        {
            // Returns 0 for any index, including negative ones. No array access or bounds check
            // happens.
            return 0;
        }
    }
}
