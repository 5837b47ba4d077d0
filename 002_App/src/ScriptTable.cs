/*
 * Parses a script table at an absolute offset: a default language-system offset, a record count,
 * then the records. It then seeks to each record's language-system table and finally to the
 * default one, with every offset relative to the script table's start.
 */
using System.IO;
using RecordTables;
using Tree.Binary;

internal class ScriptTable
{
    private int defaultLangSysOffset;
    private int recordCount;
    private FeatureRecord[] records;
    private LangSysTable defaultLangSys;
    private LangSysTable[] langSysTables;

    internal virtual LangSysTable DefaultLangSys
    {
        get
        {
            return defaultLangSys;
        }

    }

    protected internal ScriptTable(BinaryReader r, int scriptListOffset)
    {
        r.BaseStream.Seek(scriptListOffset, SeekOrigin.Begin);
        defaultLangSysOffset = BigEndianReader.ReadUInt16(r);
        recordCount = BigEndianReader.ReadUInt16(r);
        // With a count of zero, records and langSysTables stay null rather than becoming empty
        // arrays.
        if (recordCount > 0)
        {
            records = new FeatureRecord[recordCount];
            for (int i = 0; i < recordCount; i++)
            {
                records[i] = new FeatureRecord(r);
            }
        }
        if (recordCount > 0)
        {
            langSysTables = new LangSysTable[recordCount];
            for (int i = 0; i < recordCount; i++)
            {
                // Record offsets are relative to scriptListOffset: a table at 200 with a record
                // offset of 30 reads its language system at 230.
                r.BaseStream.Seek(scriptListOffset + records[i].Offset, SeekOrigin.Begin);
                langSysTables[i] = new LangSysTable(r);
            }
        }
        // A zero offset means there is no default language system, so DefaultLangSys stays null.
        if (defaultLangSysOffset > 0)
        {
            r.BaseStream.Seek(scriptListOffset + defaultLangSysOffset, SeekOrigin.Begin);
            defaultLangSys = new LangSysTable(r);
        }
    }
}
