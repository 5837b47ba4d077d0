/*
 * Reads a count-prefixed list of integer keys from a binary stream and answers position lookups on
 * it, reporting format 1.
 */
using System.Collections.Generic;
using System.IO;

namespace NorvoLix.Converters.Lookup
{
    internal class LookupTable : FMWeyghIuDVeFrP4lOa.LookupRecord
    {
        private int count;
        private int[] keys;

        protected internal LookupTable(BinaryReader br)
        {
            //数量
            this.count = GXQUXXaIydXnps5TYAu.SwfReadHelper.ve02jiqyO(br);
            // A negative count is rejected before any key is read, and a count of zero yields an
            // empty table.
            if (this.count < 0)
            {
                throw new InvalidDataException();
            }

            //数据
            List<int> items = new List<int>();
            for (int i = 0; i < this.count; i++)
            {
                items.Add(GXQUXXaIydXnps5TYAu.SwfReadHelper.ve02jiqyO(br));
            }
            this.keys = items.ToArray();
        }

        internal override int Format
        {
            get
            {
                return 1;
            }
        }

        internal override int IndexOf(int key)
        {
            // This linear scan returns the first match, so with duplicate keys the earlier index
            // wins; a key that is absent gives -1.
            for (int i = 0; i < this.count; i++)
            {
                if (this.keys[i] == key)
                {
                    return i;
                }
            }

            return -1;
        }

    }
}
