/*
 * Opens a font file, keeps one BinaryReader over it and parses its directory right away in the
 * constructor. ReadTable then seeks that same reader to an offset taken from the directory and
 * lets FontTable.Create parse the table there.
 */
using System;
using System.IO;

internal class FontFileLoader
{
    private FontDirectory directory;
    private BinaryReader reader;

    internal FontFileLoader(string fontPath)
    {
        Open(fontPath);
    }

    protected internal virtual void Open(String fontPath)
    {
        FileInfo fi = new FileInfo(fontPath);
        // When the path names neither a file nor a directory, Open returns without error and
        // leaves reader and directory null, and ReadTable depends on both.
        if (!File.Exists(fi.FullName) && !Directory.Exists(fi.FullName))
        {
            return;
        }
        try
        {
            FileStream fs = fi.OpenRead();
            reader = new BinaryReader(fs);
            directory = new FontDirectory(reader);
        }
        catch
        {
            throw;
        }
    }

    internal FontTable ReadTable(int tableIndex)
    {
        // This repositions the single shared reader, so reads of different tables must not
        // interleave on it.
        reader.BaseStream.Seek(directory.OffsetTable[tableIndex], SeekOrigin.Begin);
        FontTable table = FontTable.Create(reader);
        return table;
    }
}
