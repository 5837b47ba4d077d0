/*
 * Sets the contract every record follows: report its size, write and read its binary form, and
 * serialize itself to XML.
 */
using System.IO;
using System.Xml;

namespace NorvoLix.Converters.Records
{
    internal abstract class SwfRecord
    {
        internal abstract int GetSize(); //get record size
        internal abstract void WriteData(BinaryWriter toWriter);   //将数据写入toWriter

        internal abstract void ReadData(BitIO.BinaryDataReader toRead);

        internal abstract void Serialize(System.Xml.XmlWriter xw);
    }
}
