/*
 * A record that reports its binary size, reads and writes itself through BinaryDataReader, and
 * emits XML.
 */
namespace BinaryRecords
{
    using BitIO;
    using System.Xml;

    internal interface IBinaryRecord
    {
        long BinarySize { get; }

        void ReadFrom(BinaryDataReader reader);

        void WriteTo(BinaryDataReader writer);

        void WriteXml(XmlWriter writer);
    }
}
