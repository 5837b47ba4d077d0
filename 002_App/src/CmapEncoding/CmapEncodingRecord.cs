/*
 * Reads one cmap encoding record from a big-endian stream and turns it into readable text. The
 * constructor consumes eight bytes: two 16-bit ids, then a 32-bit offset. The getters only expose
 * those values, and ToString adds a name only for the ids listed in its switches.
 */
namespace CmapEncoding
{
using System.IO;
using System.Runtime.CompilerServices;

using System.Text;
using Tree.Binary;

internal class CmapEncodingRecord
{
    private int platformId;

    private int encodingId;

    private int offset;

    internal virtual int EncodingId
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return encodingId;
        }
    }

    internal virtual int Offset
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return offset;
        }
    }

    internal virtual int PlatformId
    {
        [MethodImpl(MethodImplOptions.NoInlining)] get
        {
            return platformId;
        }
    }

    /// <summary>
    /// The reads must stay in this order because each call advances the reader, so the stream has
    /// to start at the record's first byte.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal CmapEncodingRecord(BinaryReader reader)
    {
        platformId = BigEndianReader.ReadUInt16(reader);
        encodingId = BigEndianReader.ReadUInt16(reader);
        offset = BigEndianReader.ReadInt32(reader);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public override string ToString()
    {
        string platformName;
        string encodingName = "";
        // Only platform ids 1 and 3 get a label; any other id prints as a bare number.
        switch (platformId)
        {
        case 1:
            platformName = " (Macintosh)";
            break;
        case 3:
            platformName = " (Windows)";
            break;
        default:
            platformName = "";
            break;
        }

        // Encoding names are looked up only under platform 3, so platform 1 with encoding 0 shows
        // no encoding label.
        if (platformId == 3)
        {
            switch (encodingId)
            {
            case 0:
                encodingName = " (Symbol)";
                break;
            case 1:
                encodingName = " (Unicode)";
                break;
            case 2:
                encodingName = " (ShiftJIS)";
                break;
            case 3:
                encodingName = " (Big5)";
                break;
            case 4:
                encodingName = " (PRC)";
                break;
            case 5:
                encodingName = " (Wansung)";
                break;
            case 6:
                encodingName = " (Johab)";
                break;
            default:
                encodingName = "";
                break;
            }
        }

        // For platform 3, encoding 1 and offset 28 this gives "platform id: 3 (Windows), encoding
        // id: 1 (Unicode), offset: 28".
        return new StringBuilder().Append("platform id: ").Append(platformId).Append(platformName).Append(", encoding id: ").Append(encodingId).Append(encodingName).Append(", offset: ").Append(offset).ToString();
    }
}
}
