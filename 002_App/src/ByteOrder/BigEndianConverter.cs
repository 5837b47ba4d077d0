/*
 * Converts integers to and from big-endian bytes: WriteBytes stores the lowest byte last and works
 * backward, while ReadValue shifts earlier bytes up.
 */
namespace ByteOrder
{
    internal sealed class BigEndianConverter : SLQ3QgXQv7T0lik8AG4.A6POOyXbEWChL1KqdQa
    {
        internal sealed override bool IsSigned()
        {
            return false;
        }

        internal sealed override d.qM7ffKXnfckySe3JZRx Endianness => d.qM7ffKXnfckySe3JZRx.BigEndian;

        protected override void WriteBytes(long value, int byteCount, byte[] dest, int offset)
        {
            // The last slot gets the lowest byte, so 0x0102 written over two bytes becomes 01 02.
            int num = offset + byteCount - 1;
            for (int i = 0; i < byteCount; i++)
            {
                dest[num - i] = (byte)(value & 0xFFL);
                value >>= 8;
            }
        }

        protected override long ReadValue(byte[] src, int offset, int count)
        {
            long num = 0L;
            for (int i = 0; i < count; i++)
            {
                // Bytes 01 02 read back as 0x0102.
                num = (num << 8) | src[offset + i];
            }
            return num;
        }
    }
}
