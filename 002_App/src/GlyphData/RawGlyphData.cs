/*
 * ReadData keeps the reader, and UpdateData later copies every byte left in its stream into le, so
 * ReadData must be called first.
 */
namespace GlyphData
{
using System.Runtime.CompilerServices;

using BitIO;
using qhCZq8dRV7AYovMq0a;

internal class RawGlyphData : DefineFontTag
{
    [MethodImpl(MethodImplOptions.NoInlining)] internal RawGlyphData()
    {
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal override void ReadData(byte tagCode, BinaryDataReader reader)
    {
        dataReader = reader;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal override void UpdateData(byte tagCode)
    {
        // The count runs from the current position, so bytes consumed between the two calls are
        // excluded.
        long remaining = dataReader.BaseStream.Length - dataReader.BaseStream.Position;
        le = dataReader.ReadBytes((int) remaining);
    }

    private BinaryDataReader dataReader;
}
}
