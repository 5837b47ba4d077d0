#pragma warning disable 1591

namespace App.Core
{
    internal abstract partial class CharTables
    {
        /// <summary>
        /// Indexed directly by the char's numeric value, so it needs an element for each code a
        /// caller may pass; for example, 'A' reads element 65.
        /// </summary>
        private static Entries2.CharEntry[] EntryTable;
        /// <summary>
        /// Keys are boxed char values. Hashtable compares keys with Equals, so a key stored as int
        /// 65 would not match a lookup for 'A'.
        /// </summary>
        private static System.Collections.Hashtable KindByChar;
        private static System.Collections.Hashtable CategoryByChar;
        private static System.Collections.Hashtable ValueByChar;
        private static System.Collections.Hashtable NameByChar;
        /// <summary>
        /// Reverse of NameByChar: maps a name string to its boxed char, so GetCharByName can cast
        /// the found value straight back to char.
        /// </summary>
        private static System.Collections.Hashtable CharByName;

        /// <summary>
        /// NoInlining keeps each accessor a separate call rather than letting the JIT fold it into
        /// its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Entries2.CharEntry GetEntry(char e)
        {
            // There is no bounds check, so a char past the end of the array raises
            // IndexOutOfRangeException.
            return EntryTable[e];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Kinds.CharKind GetKind(char e)
        {
            if (KindByChar.ContainsKey(e))
            {
                return (Kinds.CharKind)KindByChar[e];
            }
            // A char with no kind entry reports OtherNotAssigned rather than failing.
            return Kinds.CharKind.OtherNotAssigned;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Values.CharValue GetValue(char e)
        {
            if (ValueByChar.ContainsKey(e))
            {
                return (Values.CharValue)ValueByChar[e];
            }
            // A missing char gives the zero value of CharValue, which callers cannot tell apart
            // from a stored zero.
            return default(Values.CharValue);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Categories.CharCategory GetCategory(char e)
        {
            if (CategoryByChar.ContainsKey(e))
            {
                return (Categories.CharCategory)CategoryByChar[e];
            }
            // As with GetValue, an absent char maps to the zero value of CharCategory.
            return default(Categories.CharCategory);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string GetName(char e)
        {
            if (NameByChar.ContainsKey(e))
            {
                return (string)NameByChar[e];
            }
            // Null, not an empty string, signals that the char has no name.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static char GetCharByName(string e)
        {
            // Hashtable.ContainsKey throws ArgumentNullException for a null key, so callers must
            // pass a non-null name.
            if (CharByName.ContainsKey(e))
            {
                return (char)CharByName[e];
            }
            return '\uFFFF';
        }

        private static int[] CodeTable01;
        private static int[] CodeTable02;
        private static int[] CodeTable03;
        private static int[] CodeTable04;
        private static int[] CodeTable05;
        private static int[] CodeTable06;
        private static int[] CodeTable07;
        private static int[] CodeTable08;
        private static int[] CodeTable09;
        private static int[] CodeTable10;
        private static int[] CodeTable11;
        private static int[] CodeTable12;
        private static int[] CodeTable13;
        private static int[] CodeTable14;
        private static int[] CodeTable15;
        private static int[] CodeTable16;
        private static int[] CodeTable17;
        private static int[] CodeTable18;
        private static int[] CodeTable19;
        private static int[] CodeTable20;
        private static int[] CodeTable21;
        private static int[] CodeTable22;
        private static int[] CodeTable23;
        private static int[] CodeTable24;
        private static int[] CodeTable25;
        private static int[] CodeTable26;
        private static int[] CodeTable27;
        private static int[] CodeTable28;
        private static int[] CodeTable29;
        private static int[] CodeTable30;
        private static int[] CodeTable31;
        private static int[] CodeTable32;
        private static int[] CodeTable33;
        private static int[] CodeTable34;
        private static int[] CodeTable35;
        private static int[] CodeTable36;
        private static int[] CodeTable37;
        private static int[] CodeTable38;
        private static int[] CodeTable39;
        private static int[] CodeTable40;
        private static int[] CodeTable41;
        private static int[] CodeTable42;
        private static int[] CodeTable43;
        private static int[] CodeTable44;
        private static int[] CodeTable45;
        private static int[] CodeTable46;
        private static int[] CodeTable47;
        private static int[] CodeTable48;
        private static int[] CodeTable49;
        private static int[] CodeTable50;
        private static int[] CodeTable51;
        private static int[] CodeTable52;
        private static int[] CodeTable53;
        private static int[] CodeTable54;
        private static int[] CodeTable55;
        private static int[] CodeTable56;
        private static int[] CodeTable57;
        private static int[] CodeTable58;
        private static int[] CodeTable59;
        private static int[] CodeTable60;
        private static int[] CodeTable61;
        private static int[] CodeTable62;
        private static int[] CodeTable63;
    }
}
#pragma warning restore 1591
