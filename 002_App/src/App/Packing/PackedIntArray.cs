/*
 * Reads a packed table from a big-endian stream: a last index, a first index and a packing mode,
 * each as an unsigned 16-bit value, then one 16-bit word for each slot the entries need.
 */
using System.Windows.Forms;
using App.Packing;

 namespace App.Packing
{
    class PackedIntArray
    {
          int _last;
          int _first;
          int _packing;
          int[] _values;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal PackedIntArray(System.IO.BinaryReader reader)
        {
            _last = Tree.Binary.BigEndianReader.ReadUInt16(reader);
            _first = Tree.Binary.BigEndianReader.ReadUInt16(reader);
            _packing = Tree.Binary.BigEndianReader.ReadUInt16(reader);
            int count = _last - _first;
            switch (_packing)
            {
                case 1:
                    // Packings 1, 2 and 3 hold 8, 4 and 2 entries per word, rounded up. For
                    // example, 10 entries at packing 2 need 3 words. Any other packing reads one
                    // word per entry.
                    count = count % 8 == 0 ? count / 8 : count / 8 + 1;
                    break;
                case 2:
                    count = count % 4 == 0 ? count / 4 : count / 4 + 1;
                    break;
                case 3:
                    count = count % 2 == 0 ? count / 2 : count / 2 + 1;
                    break;
            }
            _values = new int[count];
            for (int i = 0; i < count; i++)
            {
                _values[i] = Tree.Binary.BigEndianReader.ReadUInt16(reader);
            }
        }
    }
}
