/*
 * Copies every byte from the first stream to the second, one byte at a time until ReadByte returns
 * -1. The copy goes either straight to the destination or through a KeyedStreamWriter built over
 * it with the int argument.
 */
namespace StreamUtilities
{
    using System.IO;

    internal sealed class StreamCopier
    {
        internal static void CopyStream(Stream c, Stream e)
        {
            Stream stream = e;
            BufferedStreamReader reader = new BufferedStreamReader(c);
            int num = reader.ReadByte();
            while (num != -1)
            {
                stream.WriteByte((byte) num);
                num = reader.ReadByte();
            }
            // Only flushes; neither stream is closed, so the caller keeps ownership of both.
            stream.Flush();
        }

        internal static void CopyStreamThroughWrapper(Stream c, Stream e, int f)
        {
            Stream stream = e;
            Stream stream2 = c;
            int num = stream2.ReadByte();
            KeyedStreamWriter writer = new KeyedStreamWriter(stream, f);
            while (num != -1)
            {
                writer.WriteByte((byte) num);
                num = stream2.ReadByte();
            }
            // The source is closed before the writer, and the writer's Close ends the copy.
            stream2.Close();
            writer.Close();
        }
    }
}
