/*
 * Lets an object write its state out through an XmlWriter.
 */
namespace XmlPersistence
{
    using System.Xml;

    internal interface IXmlPersistable
    {
        void Serialize(XmlWriter writer);
    }
}
