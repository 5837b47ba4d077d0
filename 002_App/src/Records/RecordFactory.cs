/*
 * Turns one font table directory entry into a parsed table object. The entry's 32-bit tag selects
 * which table class to construct, and that class's constructor receives both the entry and the
 * caller's reader. Some tags are listed with an empty case, and others have no case at all. Both
 * kinds leave the result null, so the caller gets null rather than an exception for any table that
 * is not parsed here.
 */
using App.Fonts.Tables;
using dgxdWpaPIsIWbei6ffn;
using FontCmap;
using Fonts.OpenType.Gsub;
using FontTables2;
using GlyphTables2;
using LocationTables;
using MetricsTables;
using System.IO;

namespace Records
{
    /// <summary>
    /// 字体表的工厂
    /// </summary>
    internal class RecordFactory
    {
        /// <summary>
        /// 字体表工厂方法
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static SubTable CreateRecord(TableDirectoryEntry info,
            BinaryReader reader)
        {
            // Starts as null, so every branch that constructs nothing falls through to returning
            // null.
            SubTable result = null;
            // Each tag is a four-character table name packed into an int, with the first character
            // in the highest byte. For example, "head" is 0x68656164, which is 1751474532.
            switch (info.Tag)
            {
                case 1196445523: // "GPOS"
                    // Every constructor shares the caller's reader, so the stream position after
                    // this call depends on what the chosen constructor reads.
                    result = new GposTable(info, reader);
                    break;
                case 1196643650: // "GSUB"
                    result = new GsubTable(info, reader);
                    break;
                case 1330851634: // "OS/2"
                    result = new Os2Table(info, reader);
                    break;
                case 1668112752: // "cmap"
                    result = new CmapTable(info, reader);
                    break;
                case 1668707360: // "cvt "
                    result = new CvtTable(info, reader);
                    break;
                case 1718642541: // "fpgm"
                    result = new FeatureTable(info, reader);
                    break;
                case 1735162214: // "glyf"
                    result = new GlyphTable(info, reader);
                    break;
                case 1751474532: // "head"
                    result = new HeadTable(info, reader);
                    break;
                case 1751672161: // "hhea"
                    result = new HorizontalHeaderTable(info, reader);
                    break;
                case 1752003704: // "hmtx"
                    result = new MetricsTable(info, reader);
                    break;
                case 1801810542: // "kern"
                    result = new KernTable(info, reader);
                    break;
                case 1819239265: // "loca"
                    result = new LocationTable(info, reader);
                    break;
                case 1835104368: // "maxp"
                    result = new MaxpTable(info, reader);
                    break;
                case 1851878757: // "name"
                    result = new NameTable(info, reader);
                    break;
                case 1886545264: // "prep"
                    result = new PrepTable(info, reader);
                    break;
                case 1886352244: // "post"
                    result = new PostTable(info, reader);
                    break;
                // These tags are recognised but produce no table object. The method returns null
                // for them exactly as it does for tags with no case.
                case 1111577413:
                    break;
                case 1128678944:
                    break;
                case 1146308935:
                    break;
                case 1161970772:
                    break;
                case 1161972803:
                    break;
                case 1161974595:
                    break;
                case 1195656518:
                    break;
                case 1246975046:
                    break;
                case 1280594760:
                    break;
                case 1296909912:
                    break;
                case 1296913220:
                    break;
                case 1346587732:
                    break;
                case 1447316824:
                    break;
                case 1719034226:
                    break;
                case 1734439792:
                    break;
                case 1751412088:
                    break;
                case 1986553185:
                    break;
                case 1986884728:
                    break;
            }
            // Null here means the tag was not one of the parsed kinds, so callers must check the
            // result before using it.
            return result;
        }
    }
}
